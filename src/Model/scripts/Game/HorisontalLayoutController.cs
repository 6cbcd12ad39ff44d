/*
 * Once at Start, sets the horizontal group's padding and gaps from the panel height, then gives
 * each layout element minimum sizes from the panel rect.
 */
using UnityEngine;
using UnityEngine.UI;

public class HorisontalLayoutController : MonoBehaviour {

    public float[] elements_percentage;
    public LayoutElement[] layouts;

    private HorizontalLayoutGroup hlg;
    private RectTransform t;

    private int spacing;
    private float padding_percent=10;

	void Start () {
        t = gameObject.GetComponent<RectTransform>();
        hlg = gameObject.GetComponent<HorizontalLayoutGroup>();

        // Height 200 with 3 layouts: 200*10/100/4 = 5, truncated to int.
        spacing = (int)(t.rect.height * padding_percent / 100 / (layouts.Length + 1));
        hlg.padding = new RectOffset(spacing, spacing, spacing, spacing);
        hlg.spacing = spacing;

        for (int i = 0; i < layouts.Length; i++) {
            // Needs a percentage per layout; width 500 at 40 gives 200 - 10 = 190.
            layouts[i].minWidth = t.rect.width * elements_percentage[i] / 100 - spacing*2;
            layouts[i].minHeight = t.rect.height - spacing*2;
        }
    }
}
