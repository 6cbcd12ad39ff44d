/*
 * Sizes the children of a horizontal or vertical layout group as percentages of the group's own
 * rect. For children marked as grids, it also fits the cells of their GridLayoutGroup into the
 * space each child receives. AwakeLayoutController does the whole job in one pass and is not a
 * Unity message, so other code has to call it. One spacing value, taken from the group's height,
 * is used for the outer padding, the gap between children and the inset subtracted from each
 * child's size.
 */
using UnityEngine;
using UnityEngine.UI;

public class LayoutGroupController : MonoBehaviour {

    /// <summary>
    /// True splits the width among the children through a HorizontalLayoutGroup; false splits the
    /// height through a VerticalLayoutGroup. The branch taken expects its own component on this
    /// object.
    /// </summary>
    public bool Horisontal;

    [Header("ELEMENTS")]
    public float[] elements_percentage;
    public LayoutElement[] layouts;
    /// <summary>
    /// Read by the same index as layouts. Any value other than 1 or 2 only gets the min sizes set.
    /// </summary>
    public int[] layout_element_type; //0 - other, 1 - with padding, 2 - without padding at all

    private int spacing;
    /// <summary>
    /// Filled from each grid child's CellSizeController and used as the number of rows (height) and
    /// columns (width) that its cell size is divided among.
    /// </summary>
    private int height;
    private int width;

    [Header("PADDING PERCENT")]
    public float padding_percent=10;

    public void AwakeLayoutController() {
        if (Horisontal) {
            HorizontalLayoutGroup hlg = gameObject.GetComponent<HorizontalLayoutGroup>();
            RectTransform t = gameObject.GetComponent<RectTransform>();

            // Example: a rect 500 high with padding_percent 10 and four children gives 500 * 10 /
            // 100 / 5 = 10 pixels. The int cast truncates toward zero.
            spacing = (int)(t.rect.height * padding_percent / 100 / (layouts.Length + 1));
            hlg.padding = new RectOffset(spacing, spacing, spacing, spacing);
            hlg.spacing = spacing;

            for (int i = 0; i < layouts.Length; i++) {
                // Each child loses spacing on both sides, so 50 percent of a 1000-wide group with
                // spacing 10 gives a min width of 480.
                layouts[i].minWidth = t.rect.width * elements_percentage[i] / 100 - spacing * 2;
                layouts[i].minHeight = t.rect.height - spacing * 2;

                switch (layout_element_type[i]) {
                    case 1:
                        GridLayoutGroup glg1 = layouts[i].GetComponent<GridLayoutGroup>();

                        height = layouts[i].GetComponent<CellSizeController>().height;
                        width = layouts[i].GetComponent<CellSizeController>().width;

                        // Grid gaps are a tenth of the child's size shared among columns + 1 (or
                        // rows + 1) gaps. With 480 and 4 columns that is 480 * 0.1 / 5 = 9.6.
                        glg1.spacing = new Vector2((t.rect.width * elements_percentage[i] / 100 - spacing * 2) * 0.1f / (width + 1), (t.rect.height - spacing * 2) * 0.1f / (height + 1));
                        glg1.padding = new RectOffset((int)glg1.spacing.x, (int)glg1.spacing.x, (int)glg1.spacing.y, (int)glg1.spacing.y);
                        // Cell width is what remains after columns + 1 gaps, which counts the two
                        // outer gaps that the padding mirrors: (480 - 9.6 * 5) / 4 = 108. The
                        // padding is the truncated gap, so the cells end up slightly short of the
                        // child's width.
                        glg1.cellSize = new Vector2((t.rect.width * elements_percentage[i] / 100 - spacing * 2 - glg1.spacing.x * (width + 1)) / width, (t.rect.height - spacing * 2 - glg1.spacing.y * (height + 1)) / height);
                        break;
                    case 2:
                        GridLayoutGroup glg2 = layouts[i].GetComponent<GridLayoutGroup>();

                        height = layouts[i].GetComponent<CellSizeController>().height;
                        width = layouts[i].GetComponent<CellSizeController>().width;

                        glg2.spacing = new Vector2((t.rect.width * elements_percentage[i] / 100 - spacing * 2) * 0.1f / (width + 1), (t.rect.height - spacing * 2) * 0.1f / (height + 1));
                        glg2.padding = new RectOffset(0, 0, 0, 0);
                        // With no padding, only columns - 1 inner gaps are subtracted. The same
                        // child gives (480 - 9.6 * 3) / 4 = 112.8, and cells plus gaps fill
                        // exactly 480.
                        glg2.cellSize = new Vector2((t.rect.width * elements_percentage[i] / 100 - spacing * 2 - glg2.spacing.x * (width-1)) / width, (t.rect.height - spacing * 2 - glg2.spacing.y * (height - 1)) / height);
                        break;
                }
            }
        }
        else {
            VerticalLayoutGroup vlg = gameObject.GetComponent<VerticalLayoutGroup>();
            RectTransform t = gameObject.GetComponent<RectTransform>();

            // Spacing is again taken from the height, so in both branches the gaps scale with the
            // group's height rather than with the axis being split.
            spacing = (int)(t.rect.height * padding_percent / 100 / (layouts.Length + 1));
            vlg.padding = new RectOffset(spacing, spacing, spacing, spacing);
            vlg.spacing = spacing;

            for (int i = 0; i < layouts.Length; i++) {
                // Mirror of the horizontal branch with the axes swapped: the percentage applies to
                // the height, and each child spans the full width minus spacing on both sides.
                layouts[i].minHeight = t.rect.height * elements_percentage[i] / 100 - spacing * 2;
                layouts[i].minWidth = t.rect.width - spacing * 2;

                switch (layout_element_type[i]) {
                    case 1:
                        GridLayoutGroup glg1 = layouts[i].GetComponent<GridLayoutGroup>();

                        height = layouts[i].GetComponent<CellSizeController>().height;
                        width = layouts[i].GetComponent<CellSizeController>().width;

                        glg1.spacing = new Vector2((t.rect.width - spacing * 2) * 0.1f / (width + 1), (t.rect.height * elements_percentage[i] / 100 - spacing * 2) * 0.1f / (height+1));
                        glg1.padding = new RectOffset((int)glg1.spacing.x, (int)glg1.spacing.x, (int)glg1.spacing.y, (int)glg1.spacing.y);
                        glg1.cellSize = new Vector2((t.rect.width - spacing * 2 - glg1.spacing.x * (width + 1)) / width, (t.rect.height * elements_percentage[i] / 100 - spacing * 2 - glg1.spacing.y * (height + 1)) / height);
                        break;
                    case 2:
                        GridLayoutGroup glg2 = layouts[i].GetComponent<GridLayoutGroup>();

                        height = layouts[i].GetComponent<CellSizeController>().height;
                        width = layouts[i].GetComponent<CellSizeController>().width;

                        glg2.spacing = new Vector2((t.rect.width - spacing * 2) * 0.1f / (width + 1), (t.rect.height * elements_percentage[i] / 100 - spacing * 2) * 0.1f / (height + 1));
                        glg2.padding = new RectOffset(0, 0, 0, 0);
                        glg2.cellSize = new Vector2((t.rect.width - spacing * 2 - glg2.spacing.x * (width - 1)) / width, (t.rect.height * elements_percentage[i] / 100 - spacing * 2 - glg2.spacing.y * (height - 1)) / height);
                        break;
                }
            }
        }
    }
}
