/*
 * Once at Start, sets the vertical group's padding and gaps from the panel height, then gives each
 * layout element a height share and the full padded width.
 */
using UnityEngine;
using UnityEngine.UI;

public class VerticalLayoutController : MonoBehaviour {

    public float[] elements_percentage;
    public LayoutElement[] layouts;

    private VerticalLayoutGroup vlg;
    private RectTransform t;

    private int spacing;
    private float padding_percent = 10;

	void Start () {
        t = gameObject.GetComponent<RectTransform>();
        vlg = gameObject.GetComponent<VerticalLayoutGroup>();

        // Height 300 with 2 layouts: 300*10/100/3 = 10.
        spacing = (int)(t.rect.height * padding_percent / 100 / (layouts.Length + 1));
        vlg.padding = new RectOffset(spacing, spacing, spacing, spacing);
        vlg.spacing = spacing;

        for (int i = 0; i < layouts.Length; i++) {
            // Needs a percentage per layout; height 300 at 50 gives 150 - 20 = 130.
            layouts[i].minHeight = t.rect.height * elements_percentage[i] / 100 - spacing * 2;
            layouts[i].minWidth = t.rect.width - spacing * 2;
        }
    }
}
