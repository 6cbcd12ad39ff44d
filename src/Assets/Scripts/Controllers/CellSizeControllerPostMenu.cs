using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// for rect from post menu
/// </summary>
public class CellSizeControllerPostMenu : MonoBehaviour
{
    private RectTransform _rt;
    private GridLayoutGroup _glg;
    public int width;
    public int height;
    public bool no_padding;
    public bool no_start;
    public bool on_enable_start = false;
    public float padding_percent;

    private void Start()
    {
        if (no_start == false) SetSettings();
    }

    public void SetSettings()
    {
        _rt = gameObject.GetComponent<RectTransform>();
        _glg = gameObject.GetComponent<GridLayoutGroup>();
        //panel size distribution for (set)x(set)
        _glg.spacing = new Vector2(_rt.rect.width * padding_percent / (width + 1), _rt.rect.height * padding_percent / (height + 1));
        //centering grid field
        if (no_padding == false)
        {
            _glg.padding = new RectOffset((int)_glg.spacing.x, (int)_glg.spacing.x, (int)_glg.spacing.y, (int)_glg.spacing.y);
            //panel size distribution for cell
            _glg.cellSize = new Vector2((_rt.rect.width - _glg.spacing.x * (width + 1)) / width, (_rt.rect.height - _glg.spacing.y * (height + 1)) / height);
        }
        else
        {
            _glg.padding = new RectOffset(0, 0, 0, 0);
            //panel size distribution for cell
            _glg.cellSize = new Vector2((_rt.rect.width - _glg.spacing.x * (width - 1)) / width, (_rt.rect.height - _glg.spacing.y * (height - 1)) / height);
        }
    }

    private void OnEnable()
    {
        if (on_enable_start)//this is for footer for the menu tabs,cause it takes components after awake,so you need to start it,cause it cant find components on awake
            SetSettings();//onenable for undetectedfaster
    }
}
