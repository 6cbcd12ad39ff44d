/*
 * Keeps a small pool of list entries, held in Model.model.manmenu_unsel_tabs_rt with their row
 * indices in manmenu_tabs_ids. It recycles them as a scroll view moves, so a list of
 * Model.model.managers_unemployed rows needs only as many objects as the pool holds. Start derives
 * item size and gaps from the scroll view's rect and configures the vertical layout. It then calls
 * InitContentSize, which sizes the content and places the pool at rows 0 onward. Each scroll event
 * turns the content offset into a first visible row and moves pool entries from one end to the
 * other, asking Controller.controller to refill each moved entry.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Use only with vertical layout component
/// </summary>
public class SmartScrollController : MonoBehaviour {

    //necessary to show how many items should be shown at the same time
    public int items_showed_vertical;
    public int items_showed_horisontal;

    //set the scroll view component
    public RectTransform parrent;
    //set the scroll view scroll rect component
    public ScrollRect parrent_sr;

    /// <summary>
    /// Computed once in Start. InitContentSize and the scroll handler both depend on them, so
    /// calling InitContentSize before Start places rows using zero sizes.
    /// </summary>
    private float item_height;
    private float item_width;
    private float vSpace;
    private float hSpace;

    private const float ITEM_PADDING = 0;
    private const float MIN_HEIGHT = 10;
    private const float SCORE_LIST_WIDTH = 5;
    private VerticalLayoutGroup vlg;
    private RectTransform rt;

    private float pos;

    private int cell;
    private int max;
    private int prev_cell;
    private int id;
    private int count;

    void Start() {
        vlg = gameObject.GetComponent<VerticalLayoutGroup>();
        rt = gameObject.GetComponent<RectTransform>();

        parrent_sr.onValueChanged.AddListener(UnitsListUpdater);

        //set const sizes
        item_height = Mathf.Abs((parrent.rect.height / 100 * 90 - MIN_HEIGHT) / this.items_showed_vertical);
        item_width = Mathf.Abs((parrent.rect.width / 100 * 98 - SCORE_LIST_WIDTH) / this.items_showed_horisontal);

        //count sizes
        vSpace = (parrent.rect.height - item_height * this.items_showed_vertical) / (this.items_showed_vertical + 1);
        hSpace = (parrent.rect.width - item_width) / (this.items_showed_horisontal + 1);

        //update layout component
        vlg.padding.left = (int)hSpace;
        vlg.padding.right = (int)hSpace;
        vlg.padding.top = (int)vSpace;
        vlg.padding.bottom = (int)vSpace;
        vlg.spacing = vSpace;

        InitContentSize();

        UnitsZeroHandler();
    }

    private void UnitsListUpdater(Vector2 vec) {
        if (count <= 4) {
            return;
        }

        // Rows sit at y = -((item_height + vSpace) * row + vSpace). Here the content offset minus
        // start_height is divided by one row pitch and floored to get the first visible row.
        pos = rt.anchoredPosition.y - start_height;
        new_first = Mathf.FloorToInt(pos / (item_height + vSpace));

        if (cur_first == new_first) {
            return;
        }

        if (new_first > cur_first && new_first > -1) {
            // When moving down, the entry holding the row that just left the top is moved one pool
            // length further on. The loop stops before the window would run past count.
            while (cur_first < new_first && count > cur_first + 1 + items_showed_vertical) {

                for (id = 0; id < Model.model.manmenu_tabs_ids.Length; id++) {

                    if (cur_first == Model.model.manmenu_tabs_ids[id] && cur_first + Model.model.manmenu_tabs_ids.Length < count) {
                        Model.model.manmenu_tabs_ids[id] = cur_first + Model.model.manmenu_tabs_ids.Length;

                        Model.model.manmenu_unsel_tabs_rt[id].anchoredPosition = new Vector2(0,
                            -((item_height + vSpace) *
                            (Model.model.manmenu_tabs_ids.Length + cur_first) + vSpace));
                        Controller.controller.ManagerMenuOpenWindow_FillUnselTabs(id, cur_first + Model.model.manmenu_tabs_ids.Length);
                        break;
                    }
                }
                cur_first++;
            }
        }
        else {
            // When moving up, the entry with the largest row index is moved to the row just above
            // cur_first. The search starts from 0, so slot 0 is used when no entry holds a row
            // above 0.
            while (cur_first > new_first && cur_first > 0) {
                prev_cell = 0;
                cell = 0;

                for (id = 0; id < Model.model.manmenu_tabs_ids.Length; id++) {
                    if (prev_cell < Model.model.manmenu_tabs_ids[id]) {

                        prev_cell = Model.model.manmenu_tabs_ids[id];
                        cell = id;
                    }
                }

                Model.model.manmenu_tabs_ids[cell] = cur_first - 1;
                Model.model.manmenu_unsel_tabs_rt[cell].anchoredPosition = new Vector2(0, -((item_height + vSpace) * (cur_first - 1) + vSpace));
                Controller.controller.ManagerMenuOpenWindow_FillUnselTabs(cell, cur_first - 1);
                cur_first--;
            }
        }
    }

    int new_first;

    /// <summary>
    /// Row index of the first row covered by the pool. InitContentSize resets it to 0.
    /// </summary>
    int cur_first;

    float start_height;

    public void InitContentSize() {
        rt = gameObject.GetComponent<RectTransform>();
        cur_first = 0;
        count = Model.model.managers_unemployed;

        // Content height fits count rows with a gap above, between and below them: 10 rows of 106
        // with gaps of 11.67 give about 1188.
        float height = item_height * count + vSpace * (count + 1);
        rt.sizeDelta = new Vector2(parrent.sizeDelta.x, height);
        rt.anchoredPosition = new Vector2(0, 0);

        // Offset subtracted from the content position before the first row index is computed.
        start_height = vSpace * (items_showed_vertical - 1) + item_height * items_showed_vertical / 2;

        for (int i = 0; i < Model.model.manmenu_tabs_ids.Length; i++) {
            Model.model.manmenu_tabs_ids[i] = i;

            Model.model.manmenu_unsel_tabs_rt[i].anchoredPosition = new Vector2(0,
                    -((item_height + vSpace) * i + vSpace));
        }

        // Deactivating and then reactivating runs the components' OnDisable and OnEnable again
        // after the resize and repositioning.
        gameObject.SetActive(false);
        gameObject.SetActive(true);
    }

    private void UnitsZeroHandler() {
        for (int i = 0; i < Model.model.manmenu_unsel_tabs_rt.Length; i++) {
            // Gives every pooled entry the computed item size, so all rows share one width and
            // height.
            Model.model.manmenu_unsel_tabs_rt[i].sizeDelta = new Vector2(item_width, item_height);
        }
    }
}
