/*
 * Fills the post-office tabs and the chest screen from the shared Model.model singleton: each post
 * tab gets a label, a delivery time and up to five reward icons chosen by delivery type, and each
 * chest tab shows either how many chests are owned or what one costs. Selecting a chest records
 * selected_item_id, hides the earlier reward tiles, refreshes the open button from the owned count
 * and rewrites the drop-info lines for that chest id. AddChests changes the owned counts that
 * FillChestTabs and UpdateChestOpenButton later read. CommonChestPrice gives the price of chest
 * type 0, which grows with first_chest_buyed.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using Random = UnityEngine.Random;
using TMPro;

public partial class Controller : MonoBehaviour
{
    /// <summary>
    /// Sets up the post tab at index tab_id for delivery type 1 to 13; any other type matches no
    /// case, so nothing is written and the tab is not activated. Types 1–5 use label tr_data[125]
    /// and two reward icons, 6–8 use tr_data[126] and three, 9–11 use tr_data[127] and four, and
    /// 12–13 use tr_data[128] and all five. For example, type 7 fills slots 0–2 and hides slots 3
    /// and 4.
    /// </summary>
    public void TabContanerInit(int type, int tab_id)
    {
        // Every case writes all five reward slots, showing or hiding each, so a tab reused for a
        // different type keeps no icon left over from an earlier type.
        switch (type)
        {
            case 1:
                // The second index of the post_rewards_tabs arrays is the slot number 0–4, so
                // those arrays need a width of at least five.
                Model.model.post_tabs_label_text[tab_id].text = Model.model.tr_data[125];
                // pm_delivery_times_by_type is indexed by the type value itself, not type minus
                // one, so it needs an entry at index 13 for type 13.
                Model.model.post_tabs_time_text[tab_id].text = normalizeTimeNotation(Model.model.pm_delivery_times_by_type[type]);
                Model.model.post_rewards_tabs_image[tab_id, 0].sprite = Model.model.upg_jewels_boosters_sprites[0];
                Model.model.post_rewards_tabs_go[tab_id, 0].SetActive(true);
                Model.model.post_rewards_tabs_image[tab_id, 1].sprite = Model.model.sprites[0];
                Model.model.post_rewards_tabs_go[tab_id, 1].SetActive(true);
                // Slots 2–4 are hidden in the two-icon types 1–5.
                Model.model.post_rewards_tabs_go[tab_id, 2].SetActive(false);
                Model.model.post_rewards_tabs_go[tab_id, 3].SetActive(false);
                Model.model.post_rewards_tabs_go[tab_id, 4].SetActive(false);
                // The tab is shown only after its text and icons are set, which is the last step
                // of every case.
                Model.model.post_tabs_go[tab_id].SetActive(true);
                break;
            case 2:
                Model.model.post_tabs_label_text[tab_id].text = Model.model.tr_data[125];
                Model.model.post_tabs_time_text[tab_id].text = normalizeTimeNotation(Model.model.pm_delivery_times_by_type[type]);
                Model.model.post_rewards_tabs_image[tab_id, 0].sprite = Model.model.chests_sprites[2];
                Model.model.post_rewards_tabs_go[tab_id, 0].SetActive(true);
                Model.model.post_rewards_tabs_image[tab_id, 1].sprite = Model.model.sprites[0];
                Model.model.post_rewards_tabs_go[tab_id, 1].SetActive(true);
                Model.model.post_rewards_tabs_go[tab_id, 2].SetActive(false);
                Model.model.post_rewards_tabs_go[tab_id, 3].SetActive(false);
                Model.model.post_rewards_tabs_go[tab_id, 4].SetActive(false);
                Model.model.post_tabs_go[tab_id].SetActive(true);
                break;
            case 3:
                Model.model.post_tabs_label_text[tab_id].text = Model.model.tr_data[125];
                Model.model.post_tabs_time_text[tab_id].text = normalizeTimeNotation(Model.model.pm_delivery_times_by_type[type]);
                Model.model.post_rewards_tabs_image[tab_id, 0].sprite = Model.model.chests_sprites[2];
                Model.model.post_rewards_tabs_go[tab_id, 0].SetActive(true);
                Model.model.post_rewards_tabs_image[tab_id, 1].sprite = Model.model.sprites[1];
                Model.model.post_rewards_tabs_go[tab_id, 1].SetActive(true);
                Model.model.post_rewards_tabs_go[tab_id, 2].SetActive(false);
                Model.model.post_rewards_tabs_go[tab_id, 3].SetActive(false);
                Model.model.post_rewards_tabs_go[tab_id, 4].SetActive(false);
                Model.model.post_tabs_go[tab_id].SetActive(true);
                break;
            case 4:
                Model.model.post_tabs_label_text[tab_id].text = Model.model.tr_data[125];
                Model.model.post_tabs_time_text[tab_id].text = normalizeTimeNotation(Model.model.pm_delivery_times_by_type[type]);
                Model.model.post_rewards_tabs_image[tab_id, 0].sprite = Model.model.upg_jewels_boosters_sprites[3];
                Model.model.post_rewards_tabs_go[tab_id, 0].SetActive(true);
                Model.model.post_rewards_tabs_image[tab_id, 1].sprite = Model.model.sprites[0];
                Model.model.post_rewards_tabs_go[tab_id, 1].SetActive(true);
                Model.model.post_rewards_tabs_go[tab_id, 2].SetActive(false);
                Model.model.post_rewards_tabs_go[tab_id, 3].SetActive(false);
                Model.model.post_rewards_tabs_go[tab_id, 4].SetActive(false);
                Model.model.post_tabs_go[tab_id].SetActive(true);
                break;
            case 5:
                Model.model.post_tabs_label_text[tab_id].text = Model.model.tr_data[125];
                Model.model.post_tabs_time_text[tab_id].text = normalizeTimeNotation(Model.model.pm_delivery_times_by_type[type]);
                Model.model.post_rewards_tabs_image[tab_id, 0].sprite = Model.model.upg_jewels_boosters_sprites[1];
                Model.model.post_rewards_tabs_go[tab_id, 0].SetActive(true);
                Model.model.post_rewards_tabs_image[tab_id, 1].sprite = Model.model.chests_sprites[2];
                Model.model.post_rewards_tabs_go[tab_id, 1].SetActive(true);
                Model.model.post_rewards_tabs_go[tab_id, 2].SetActive(false);
                Model.model.post_rewards_tabs_go[tab_id, 3].SetActive(false);
                Model.model.post_rewards_tabs_go[tab_id, 4].SetActive(false);
                Model.model.post_tabs_go[tab_id].SetActive(true);
                break;
            // From type 6 the label changes to tr_data[126] and a third icon, in slot 2, is shown.
            case 6:
                Model.model.post_tabs_label_text[tab_id].text = Model.model.tr_data[126];
                Model.model.post_tabs_time_text[tab_id].text = normalizeTimeNotation(Model.model.pm_delivery_times_by_type[type]);
                Model.model.post_rewards_tabs_image[tab_id, 0].sprite = Model.model.upg_jewels_boosters_sprites[0];
                Model.model.post_rewards_tabs_go[tab_id, 0].SetActive(true);
                Model.model.post_rewards_tabs_image[tab_id, 1].sprite = Model.model.chests_sprites[2];
                Model.model.post_rewards_tabs_go[tab_id, 1].SetActive(true);
                Model.model.post_rewards_tabs_image[tab_id, 2].sprite = Model.model.sprites[0];
                Model.model.post_rewards_tabs_go[tab_id, 2].SetActive(true);
                Model.model.post_rewards_tabs_go[tab_id, 3].SetActive(false);
                Model.model.post_rewards_tabs_go[tab_id, 4].SetActive(false);
                Model.model.post_tabs_go[tab_id].SetActive(true);
                break;
            case 7:
                Model.model.post_tabs_label_text[tab_id].text = Model.model.tr_data[126];
                Model.model.post_tabs_time_text[tab_id].text = normalizeTimeNotation(Model.model.pm_delivery_times_by_type[type]);
                Model.model.post_rewards_tabs_image[tab_id, 0].sprite = Model.model.upg_jewels_boosters_sprites[1];
                Model.model.post_rewards_tabs_go[tab_id, 0].SetActive(true);
                Model.model.post_rewards_tabs_image[tab_id, 1].sprite = Model.model.sprites[0];
                Model.model.post_rewards_tabs_go[tab_id, 1].SetActive(true);
                Model.model.post_rewards_tabs_image[tab_id, 2].sprite = Model.model.chests_sprites[2];
                Model.model.post_rewards_tabs_go[tab_id, 2].SetActive(true);
                Model.model.post_rewards_tabs_go[tab_id, 3].SetActive(false);
                Model.model.post_rewards_tabs_go[tab_id, 4].SetActive(false);
                Model.model.post_tabs_go[tab_id].SetActive(true);
                break;
            case 8:
                Model.model.post_tabs_label_text[tab_id].text = Model.model.tr_data[126];
                Model.model.post_tabs_time_text[tab_id].text = normalizeTimeNotation(Model.model.pm_delivery_times_by_type[type]);
                Model.model.post_rewards_tabs_image[tab_id, 0].sprite = Model.model.upg_jewels_boosters_sprites[5];
                Model.model.post_rewards_tabs_go[tab_id, 0].SetActive(true);
                Model.model.post_rewards_tabs_image[tab_id, 1].sprite = Model.model.upg_jewels_boosters_sprites[0];
                Model.model.post_rewards_tabs_go[tab_id, 1].SetActive(true);
                Model.model.post_rewards_tabs_image[tab_id, 2].sprite = Model.model.chests_sprites[1];
                Model.model.post_rewards_tabs_go[tab_id, 2].SetActive(true);
                Model.model.post_rewards_tabs_go[tab_id, 3].SetActive(false);
                Model.model.post_rewards_tabs_go[tab_id, 4].SetActive(false);
                Model.model.post_tabs_go[tab_id].SetActive(true);
                break;
            // Types 9–11 show four icons and hide only slot 4.
            case 9:
                Model.model.post_tabs_label_text[tab_id].text = Model.model.tr_data[127];
                Model.model.post_tabs_time_text[tab_id].text = normalizeTimeNotation(Model.model.pm_delivery_times_by_type[type]);
                Model.model.post_rewards_tabs_image[tab_id, 0].sprite = Model.model.upg_jewels_boosters_sprites[0];
                Model.model.post_rewards_tabs_go[tab_id, 0].SetActive(true);
                Model.model.post_rewards_tabs_image[tab_id, 1].sprite = Model.model.upg_jewels_boosters_sprites[3];
                Model.model.post_rewards_tabs_go[tab_id, 1].SetActive(true);
                Model.model.post_rewards_tabs_image[tab_id, 2].sprite = Model.model.sprites[0];
                Model.model.post_rewards_tabs_go[tab_id, 2].SetActive(true);
                Model.model.post_rewards_tabs_image[tab_id, 3].sprite = Model.model.sprites[1];
                Model.model.post_rewards_tabs_go[tab_id, 3].SetActive(true);
                Model.model.post_rewards_tabs_go[tab_id, 4].SetActive(false);
                Model.model.post_tabs_go[tab_id].SetActive(true);
                break;
            case 10:
                Model.model.post_tabs_label_text[tab_id].text = Model.model.tr_data[127];
                Model.model.post_tabs_time_text[tab_id].text = normalizeTimeNotation(Model.model.pm_delivery_times_by_type[type]);
                Model.model.post_rewards_tabs_image[tab_id, 0].sprite = Model.model.upg_jewels_boosters_sprites[3];
                Model.model.post_rewards_tabs_go[tab_id, 0].SetActive(true);
                Model.model.post_rewards_tabs_image[tab_id, 1].sprite = Model.model.upg_jewels_boosters_sprites[5];
                Model.model.post_rewards_tabs_go[tab_id, 1].SetActive(true);
                Model.model.post_rewards_tabs_image[tab_id, 2].sprite = Model.model.sprites[0];
                Model.model.post_rewards_tabs_go[tab_id, 2].SetActive(true);
                Model.model.post_rewards_tabs_image[tab_id, 3].sprite = Model.model.chests_sprites[2];
                Model.model.post_rewards_tabs_go[tab_id, 3].SetActive(true);
                Model.model.post_rewards_tabs_go[tab_id, 4].SetActive(false);
                Model.model.post_tabs_go[tab_id].SetActive(true);
                break;
            case 11:
                Model.model.post_tabs_label_text[tab_id].text = Model.model.tr_data[127];
                Model.model.post_tabs_time_text[tab_id].text = normalizeTimeNotation(Model.model.pm_delivery_times_by_type[type]);
                Model.model.post_rewards_tabs_image[tab_id, 0].sprite = Model.model.upg_jewels_boosters_sprites[7];
                Model.model.post_rewards_tabs_go[tab_id, 0].SetActive(true);
                Model.model.post_rewards_tabs_image[tab_id, 1].sprite = Model.model.upg_jewels_boosters_sprites[5];
                Model.model.post_rewards_tabs_go[tab_id, 1].SetActive(true);
                Model.model.post_rewards_tabs_image[tab_id, 2].sprite = Model.model.sprites[1];
                Model.model.post_rewards_tabs_go[tab_id, 2].SetActive(true);
                Model.model.post_rewards_tabs_image[tab_id, 3].sprite = Model.model.chests_sprites[2];
                Model.model.post_rewards_tabs_go[tab_id, 3].SetActive(true);
                Model.model.post_rewards_tabs_go[tab_id, 4].SetActive(false);
                Model.model.post_tabs_go[tab_id].SetActive(true);
                break;
            // Types 12 and 13 are the only ones that fill and show slot 4.
            case 12:
                Model.model.post_tabs_label_text[tab_id].text = Model.model.tr_data[128];
                Model.model.post_tabs_time_text[tab_id].text = normalizeTimeNotation(Model.model.pm_delivery_times_by_type[type]);
                Model.model.post_rewards_tabs_image[tab_id, 0].sprite = Model.model.upg_jewels_boosters_sprites[0];
                Model.model.post_rewards_tabs_go[tab_id, 0].SetActive(true);
                Model.model.post_rewards_tabs_image[tab_id, 1].sprite = Model.model.upg_jewels_boosters_sprites[4];
                Model.model.post_rewards_tabs_go[tab_id, 1].SetActive(true);
                Model.model.post_rewards_tabs_image[tab_id, 2].sprite = Model.model.upg_jewels_boosters_sprites[5];
                Model.model.post_rewards_tabs_go[tab_id, 2].SetActive(true);
                Model.model.post_rewards_tabs_image[tab_id, 3].sprite = Model.model.chests_sprites[2];
                Model.model.post_rewards_tabs_go[tab_id, 3].SetActive(true);
                Model.model.post_rewards_tabs_image[tab_id, 4].sprite = Model.model.sprites[0];
                Model.model.post_rewards_tabs_go[tab_id, 4].SetActive(true);
                Model.model.post_tabs_go[tab_id].SetActive(true);
                break;
            case 13:
                Model.model.post_tabs_label_text[tab_id].text = Model.model.tr_data[128];
                Model.model.post_tabs_time_text[tab_id].text = normalizeTimeNotation(Model.model.pm_delivery_times_by_type[type]);
                Model.model.post_rewards_tabs_image[tab_id, 0].sprite = Model.model.upg_jewels_boosters_sprites[1];
                Model.model.post_rewards_tabs_go[tab_id, 0].SetActive(true);
                Model.model.post_rewards_tabs_image[tab_id, 1].sprite = Model.model.upg_jewels_boosters_sprites[5];
                Model.model.post_rewards_tabs_go[tab_id, 1].SetActive(true);
                Model.model.post_rewards_tabs_image[tab_id, 2].sprite = Model.model.upg_jewels_boosters_sprites[7];
                Model.model.post_rewards_tabs_go[tab_id, 2].SetActive(true);
                Model.model.post_rewards_tabs_image[tab_id, 3].sprite = Model.model.chests_sprites[2];
                Model.model.post_rewards_tabs_go[tab_id, 3].SetActive(true);
                Model.model.post_rewards_tabs_image[tab_id, 4].sprite = Model.model.sprites[0];
                Model.model.post_rewards_tabs_go[tab_id, 4].SetActive(true);
                Model.model.post_tabs_go[tab_id].SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Refreshes every chest tab from chests_count: an owned chest shows its count badge, and an
    /// empty one shows its price instead, so only one of the two is visible on a tab.
    /// </summary>
    public void FillChestTabs()
    {
        // Number_Of_Chest_Types sets how many entries of each chests_tab array are read.
        for (int i6 = 0; i6 < Model.model.Number_Of_Chest_Types; i6++)
        {
            // A count of zero, or any count not zero including a negative one, picks the branch;
            // only an exact zero shows the price.
            if (Model.model.chests_count[i6] != 0)
            {
                Model.model.chests_tab_cost_text_go[i6].SetActive(false);
                Model.model.chests_tab_count_image_go[i6].SetActive(true);
                // Adding string.Empty turns the int count into its text, so a count of 3 shows as
                // "3".
                Model.model.chests_tab_count_text[i6].text = Model.model.chests_count[i6] + string.Empty;
            }
            else
            {
                Model.model.chests_tab_count_image_go[i6].SetActive(false);
                Model.model.chests_tab_cost_text_go[i6].SetActive(true);
                // Chest type 0 is priced by CommonChestPrice, which changes with
                // first_chest_buyed, while the other types read a fixed entry of
                // chests_chest_cost.
                if (i6 == 0)
                {
                    // The TextMeshPro tag <sprite=0> puts the sprite at index 0 of the default
                    // sprite asset before the shortened price, and other types use index 2
                    // instead.
                    Model.model.chests_tab_cost_text[0].text = "<sprite=0> " + shortCurrencyFormat(CommonChestPrice());
                }
                else
                {
                    Model.model.chests_tab_cost_text[i6].text = "<sprite=2> " + shortCurrencyFormat(Model.model.chests_chest_cost[i6]);
                }
            }
        }
    }

    /// <summary>
    /// Adds count chests of one type with no range check, so a negative count lowers the total.
    /// </summary>
    void AddChests(int type, int count)
    {
        Model.model.chests_count[type] = Model.model.chests_count[type] + count;
        // The indicator is lit only while the chest menu is closed, so chests gained with the menu
        // open raise no indicator.
        if (!StateMachine.state_machine.chest_menu_state)
        {
            Model.model.ui_chest_indicator_go.SetActive(true);
        }
    }
    /// <summary>
    /// Selects chest id for display; while rewarding is true the selection, image and button stay
    /// unchanged, but the drop-info lines below are still rewritten for id.
    /// </summary>
    public void SelectChest(int id)
    {
        if (!rewarding)
        {
            // selected_item_id has to be set before UpdateChestOpenButton, which reads the count
            // of the chest at that index.
            selected_item_id = id;
            // Hides the reward tiles of an earlier opening so they do not stay visible over the
            // new selection.
            HideChestRewards();
            UpdateChestOpenButton();
            Model.model.chests_open_button_go.SetActive(true);
            Model.model.chests_selected_chest_image.sprite = Model.model.chests_sprites[id];
            Model.model.chests_selected_chest_imagefield_go.SetActive(true);
            Model.model.chests_drop_info_go.SetActive(false);
            // Turning the object off and then on makes Unity run OnDisable and OnEnable on it and
            // its children again, which a single SetActive(true) on an already active object would
            // not do.
            Model.model.chests_drop_info_go.SetActive(true);
        }
        if (id == 0)
        {
            Model.model.chests_drop_info_texts[0].text = "<sprite=0> -45%";
            Model.model.chests_drop_info_texts[1].text = "<sprite=1> -30%";
            Model.model.chests_drop_info_texts[2].text = "<sprite=2> -10%";
            // The <sprite="rewicons" index=3> form takes the icon from the sprite asset named
            // rewicons rather than from the default one.
            Model.model.chests_drop_info_texts[3].text = "<sprite=\"rewicons\" index=3> -10%";
            Model.model.chests_drop_info_texts[4].text = "<sprite=\"rewicons\" index=2> -5%";
            Model.model.chests_drop_info_texts[5].text = "x2";
        }
        if (id == 1)
        {
            Model.model.chests_drop_info_texts[0].text = "<sprite=0> -42%";
            Model.model.chests_drop_info_texts[1].text = "<sprite=1> -30%";
            Model.model.chests_drop_info_texts[2].text = "<sprite=2> -15%";
            Model.model.chests_drop_info_texts[3].text = "<sprite=\"rewicons\" index=3> -10%";
            Model.model.chests_drop_info_texts[4].text = "<sprite=\"rewicons\" index=2> -3%";
            Model.model.chests_drop_info_texts[5].text = "x3";
        }
        if (id == 2)
        {
            Model.model.chests_drop_info_texts[0].text = "<sprite=0> -25%";
            Model.model.chests_drop_info_texts[1].text = "<sprite=1> -35%";
            Model.model.chests_drop_info_texts[2].text = "<sprite=2> -20%";
            Model.model.chests_drop_info_texts[3].text = "<sprite=\"rewicons\" index=3> -10%";
            Model.model.chests_drop_info_texts[4].text = "<sprite=\"rewicons\" index=1> -10%";
            Model.model.chests_drop_info_texts[5].text = "x4";
        }
        // Ids 3 and 4 use translated text from tr_data and clear the unused lines to empty
        // strings, so no percentages from ids 0–2 remain visible.
        if (id == 3)
        {
            Model.model.chests_drop_info_texts[0].text = Model.model.tr_data[170];
            Model.model.chests_drop_info_texts[1].text = "<sprite=\"rewicons\" index=0> " + Model.model.tr_data[161];
            Model.model.chests_drop_info_texts[2].text = string.Empty;
            Model.model.chests_drop_info_texts[3].text = string.Empty;
            Model.model.chests_drop_info_texts[4].text = string.Empty;
            Model.model.chests_drop_info_texts[5].text = "x1";
        }
        // Id 4 fills only the first line, with an icon from rewicons followed by tr_data[171].
        if (id == 4)
        {
            Model.model.chests_drop_info_texts[0].text = "<sprite=\"rewicons\" index=5> " + Model.model.tr_data[171];
            Model.model.chests_drop_info_texts[1].text = string.Empty;
            Model.model.chests_drop_info_texts[2].text = string.Empty;
            Model.model.chests_drop_info_texts[3].text = string.Empty;
            Model.model.chests_drop_info_texts[4].text = string.Empty;
            Model.model.chests_drop_info_texts[5].text = "x1";
        }
    }

    /// <summary>
    /// Chooses the open-button label from the selected chest's count, tr_data[130] when none is
    /// owned and tr_data[131] otherwise, then calls Chest_ClickTile.
    /// </summary>
    public void UpdateChestOpenButton()
    {
        // selected_item_id must already index a valid entry of chests_count, as SelectChest
        // ensures before this call.
        if (Model.model.chests_count[selected_item_id] == 0)
        {
            Model.model.chests_open_button_text.text = Model.model.tr_data[130];
        }
        else
        {
            Model.model.chests_open_button_text.text = Model.model.tr_data[131];
        }
        Chest_ClickTile();
    }
    /// <summary>
    /// Hides the selected chest's image, its drop info and the open button, leaving the tab states
    /// from FillChestTabs as they are.
    /// </summary>
    public void HideSelectedChest()
    {
        Model.model.chests_selected_chest_imagefield_go.SetActive(false);
        Model.model.chests_drop_info_go.SetActive(false);
        Model.model.chests_open_button_go.SetActive(false);
        Model.model.chests_drop_info_go.SetActive(false);
    }
    /// <summary>
    /// Hides the first Max_Chest_Rewards reward tiles, so chests_rewards_tab_go needs at least that
    /// many entries.
    /// </summary>
    public void HideChestRewards()
    {
        for (int j6 = 0; j6 < Model.model.Max_Chest_Rewards; j6++)
        {
            Model.model.chests_rewards_tab_go[j6].SetActive(false);
        }
    }
    /// <summary>
    /// Gives the price of chest type 0 as 1000 × 100^(first_chest_buyed + 1): with
    /// first_chest_buyed 0 the price is 1000 × 100 = 100000, and with 1 it is 1000 × 10000 =
    /// 10000000.
    /// </summary>
    public double CommonChestPrice()
    {
        // The product is worked out in float and only widened to double on return; at
        // first_chest_buyed 17 it would be 1000 × 1e36 = 1e39, past float's range, so the result
        // would be infinity.
        return 1000f * Mathf.Pow(100, Model.model.first_chest_buyed + 1);
    }
}
