/*
 * Sizes a grid so that showed_width by showed_height cells fill the separate rectTransform (the
 * visible area). It then stretches this object's own height to hold all height rows, and gives
 * five post tabs the same cell size before rerunning their SetSettings. Spacing is a tenth of the
 * visible width or height, split over one more gap than there are shown cells.
 */
using UnityEngine;
using UnityEngine.UI;

public class CellSizeVerticalController : MonoBehaviour
{
    [SerializeField]
    public RectTransform rectTransform;
    private RectTransform _rt;
    private GridLayoutGroup _glg;
    public int width;
    public int height;
    public int showed_width;
    public int showed_height;
    public bool no_padding;
    public bool no_start;
    public float height_ratio;
    private float cellSize;
    private float paddingY;

    private void Start()
    {
        if (no_start == false) SetSettings();
    }

    public void SetSettings()
    {
        _rt = gameObject.GetComponent<RectTransform>();
        _glg = gameObject.GetComponent<GridLayoutGroup>();
        _glg.spacing = new Vector2(rectTransform.rect.width * 0.1f / (showed_width + 1), rectTransform.rect.height * 0.1f / (showed_height + 1));

        if (no_padding == false)
        {
            _glg.padding = new RectOffset((int)_glg.spacing.x, (int)_glg.spacing.x, (int)_glg.spacing.y, (int)_glg.spacing.y);
            // Example: a visible height of 1000 with showed_height 4 gives spacing.y = 1000*0.1/5
            // = 20 and a cell height of (1000 - 20*5)/4 = 225; with height 10 the content grows to
            // 225*10 + 20*9 + 20 + 20 = 2470.
            _glg.cellSize = new Vector2((rectTransform.rect.width - _glg.spacing.x * (showed_width + 1)) / showed_width, (rectTransform.rect.height - _glg.spacing.y * (showed_height + 1)) / showed_height);
            _rt.sizeDelta = new Vector2(_rt.sizeDelta.x, _glg.cellSize.y * height + _glg.spacing.y * (height - 1) + _glg.padding.top + _glg.padding.bottom);
        }
        else
        {
            _glg.padding = new RectOffset(0, 0, 0, 0);
            _glg.cellSize = new Vector2((rectTransform.rect.width - _glg.spacing.x * (showed_width - 1)) / showed_width, (rectTransform.rect.height - _glg.spacing.y * (showed_height - 1)) / showed_height);
            //comp
            cellSize = (rectTransform.rect.height - _glg.spacing.y * (showed_height - 1)) / showed_height;
            _rt.sizeDelta = new Vector2(_rt.sizeDelta.x, (_glg.cellSize.y * height + _glg.spacing.y * (height + 1)) / 2 + _glg.cellSize.y / 2);
        }
        // Both Model.model arrays must hold at least five entries, since indices 0 to 4 are used
        // unchecked.
        for (int i = 0; i < 5; i++)
        {
            Model.model.post_tabs_rt[i].sizeDelta = new Vector2(_glg.cellSize.x, _glg.cellSize.y);
            Model.model.post_tabs_csc[i].SetSettings();
        }
    }
}
