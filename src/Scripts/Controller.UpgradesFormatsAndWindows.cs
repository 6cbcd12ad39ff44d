/*
 * Handles gold-bought speed upgrades for the current farm's objects, the on-screen tabs that show
 * those upgrades, the number and time formatting used across the interface, the showing and hiding
 * of the main buttons and the buff bar, and the jewel booster dialog and donate window texts. All
 * game state lives in the shared Model.model, and most per-object arrays are indexed as [object
 * id, current_farm]. Upgrade changes gold and levels and then redraws the tabs and the currency
 * bar. upgradeWindow stores selected_item_id, which JewelsDialogWindowAcceptButton reads later, so
 * the dialog must be opened before its accept button can act.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public partial class Controller : MonoBehaviour
{
    /// <summary>
    /// Buys one speed level only when gold covers the cost and the level is below
    /// Model.upgrade_max_level. The increment comes after the deduction and the accumulation, so
    /// both use the cost of the current level; moving it earlier would charge and record the next
    /// level's price.
    /// </summary>
    public void Upgrade(int id)
    {
        if (Model.model.gold >= getUpgradeCost(id) && Model.model.mo_speed_level[id, current_farm] < Model.upgrade_max_level)
        {
            Model.model.gold -= getUpgradeCost(id);
            Model.model.mo_speed_upgrade_accumulated_funds[id, current_farm] += getUpgradeCost(id);
            Model.model.mo_speed_level[id, current_farm]++;
            fillSPUI_tabList();
            updateCurrencyInformaion();
        }
    }
    /// <summary>
    /// Cost is the base cost for the object's level, times modifier_level_c raised to the speed
    /// level, times the manager gold modifier. For example, a base of 100, a factor of 1.1 and
    /// speed level 2 give 100 × 1.21 × 1 = 121, and a manager modifier of 0.5 halves that. The
    /// power term goes through Mathf.Pow, so it is computed in float precision.
    /// </summary>
    private double getUpgradeCost(int id)
    {
        return Model.model.mo_data_cost_per_level[Model.model.mo_objects_level[id, current_farm]] * Mathf.Pow(modifier_level_c, Model.model.mo_speed_level[id, current_farm]) * Model.model.managers_skill_gold_modifiers[id, current_farm];
    }
    /// <summary>
    /// Rebuilds every upgrade tab for the current farm. Tiles without a spawn position on this farm
    /// have their tab hidden, and all other tabs are refreshed from the current levels and gold.
    /// </summary>
    public void fillSPUI_tabList()
    {
        for (int i = 0; i < Model.model.Tiles_All_Count; i++)
        {
            if (Model.model.mo_spawn_positions[i, current_farm])
            {
                Model.model.spui_tabs_go[i].SetActive(true);
                Model.model.spui_tabs_description_text[i].text = Model.model.tr_data[260];
                // The "percent" text shows the raw speed level, not a percentage.
                Model.model.spui_tabs_percent_text[i].text = "" + Model.model.mo_speed_level[i, current_farm];
                Model.model.spui_tabs_progressbar_images[i].fillAmount = getProgressBarFill(Model.model.mo_speed_level[i, current_farm]);

                // At the level cap, the cost label shows the localized text tr_data[253] instead
                // of a price.
                if(Model.model.mo_speed_level[i, current_farm] < Model.upgrade_max_level)
                {
                    Model.model.spui_tabs_cost_text[i].text = shortCurrencyFormat(getUpgradeCost(i));
                }
                else
                {
                    Model.model.spui_tabs_cost_text[i].text = Model.model.tr_data[253];
                }

                // The gray/white tint still compares gold with the computed cost at max level, so
                // a maxed tab can still turn gray.
                if (Model.model.gold < getUpgradeCost(i))
                {
                    Model.model.spui_tabs_images[i].color = Color.gray;
                }
                else
                {
                    Model.model.spui_tabs_images[i].color = Color.white;
                }
                // Any manager modifier other than exactly 1, above or below, tints the cost green.
                if(Model.model.managers_skill_gold_modifiers[i, current_farm] != 1)
                {
                    Model.model.spui_tabs_cost_text[i].color = Color.green;
                }
                else
                {
                    Model.model.spui_tabs_cost_text[i].color = Color.white;
                }

            }
            else
            {
                Model.model.spui_tabs_go[i].SetActive(false);
            }
        }
    }
    /// <summary>
    /// Moves each tab to the screen projection of its tile's world position. It covers all tiles,
    /// hidden ones included, and must be called again whenever the camera moves for the tabs to
    /// stay aligned.
    /// </summary>
    public void fillSPUI_tabListPosition()
    {
        for (int i = 0; i < Model.model.Tiles_All_Count; i++)
        {
            Model.model.spui_tabs_go[i].transform.position = cam.WorldToScreenPoint(Model.model.tiles_positions_images[i]);
        }
    }
    /// <summary>
    /// Resets the view of each tab whose tile has a spawn position on the current farm; other tabs
    /// are left alone.
    /// </summary>
    public void resetObjectsToCamera()
    {
        for (int i = 0; i < Model.model.Tiles_All_Count; i++)
        {
            if (Model.model.mo_spawn_positions[i, current_farm])
            {
                Model.model.spui_tabs_view[i].resetObjectPosition();
            }
        }
    }
    /// <summary>
    /// The bar refills at each milestone: the bands are 0–10, 10–25, 25–50 and 50–100, and then
    /// every 100 levels. For example, level 30 gives (30−25)/25 = 0.2, and level 150 gives 0.5.
    /// Level 600 falls in the inclusive 500–600 band and returns 1.0, while 601 returns 0.01. The
    /// last band has no upper bound, so levels above 700 give values over 1, and negative levels
    /// give negative fills.
    /// </summary>
    public float getProgressBarFill(int level)
    {
        if (level < 10)
        {
            return (((float)level) / 10);
        }
        else if (level >= 10 && level < 25)
        {
            return (((float)level - 10) / 15);
        }
        else if (level >= 25 && level < 50)
        {
            return (((float)level - 25) / 25);
        }
        else if (level >= 50 && level < 100)
        {
            return (((float)level - 50) / 50);
        }
        else if (level >= 100 && level < 200)
        {
            return (((float)level - 100) / 100);
        }
        else if (level >= 200 && level < 300)
        {
            return (((float)level - 200) / 100);
        }
        else if (level >= 300 && level < 400)
        {
            return (((float)level - 300) / 100);
        }
        else if (level >= 400 && level < 500)
        {
            return (((float)level - 400) / 100);
        }
        else if (level >= 500 && level <= 600)
        {
            return (((float)level - 500) / 100);
        }
        else
        {
            return (((float)level - 600) / 100);
        }
    }
    /// <summary>
    /// Rounds to a whole number and formats it by digit count. Any minus sign counts toward the
    /// length.
    /// </summary>
    public string shortCurrencyFormat(double amount)
    {
        string amountString = String.Format("{0:0}", amount);

        int c = amountString.Length;

        // Under six digits no suffix is added; a dot is inserted after the first one or two
        // digits. For example, 999 gives "999", 1234 gives "1.234" and 12345 gives "12.345".
        if (c < 6)
        {
            if (c < 4)
            {
                return amountString;
            }
            else if (c == 4)
            {
                amountString = amountString.Insert(1, ".");
                return amountString;
            }
            else
            {
                amountString = amountString.Insert(2, ".");
                return amountString;
            }
        }
        else
        {
            // For six digits or more, the result keeps the leading three to five digits with a dot
            // after the first one or two, and income_suffixes is indexed by the total digit count
            // c. For example, 123456 gives "123"+suffix[6], and 1234567 gives "1.234"+suffix[7].
            // Numbers with too many digits for the table fall back to scientific notation, such as
            // "1.2346E+030".
            if (amountString.Length < income_suffixes.Length)
            {
                if (amountString.Length % 3 == 0)
                {
                    amountString = amountString.Remove(3);
                    amountString += income_suffixes[c];
                    return amountString;
                }
                else if (amountString.Length % 3 == 1)
                {
                    amountString = amountString.Remove(4);
                    amountString = amountString.Insert(1, ".");
                    amountString += income_suffixes[c];
                    return amountString;
                }
                else
                {
                    amountString = amountString.Remove(5);
                    amountString = amountString.Insert(2, ".");
                    amountString += income_suffixes[c];
                    return amountString;
                }
            }
            else
            {
                return amount.ToString("E04");
            }
        }
    }
    /// <summary>
    /// Splits n seconds into components stored in the shared fields time_span_a and time_*, which
    /// other calls overwrite. Below an hour it gives "mm:ss", below a day "h:mm:ss", and otherwise
    /// "d:hh:mm:ss". For example, 3725 gives "1:02:05" and 90061 gives "1:01:01:01".
    /// </summary>
    public string normalizeTime(int n)
    {
        time_span_a = TimeSpan.FromSeconds(n);
        time_seconds = time_span_a.Seconds;
        time_minutes = time_span_a.Minutes;
        time_hours = time_span_a.Hours;
        time_days = time_span_a.Days;
        if (n < 86400)
        {
            if (n < 3600)
            {
                return string.Format("{0:00}:{1:00}", time_minutes, time_seconds);
            }
            else
            {
                return String.Format("{0:0}:{1:00}:{2:00}", time_hours, time_minutes, time_seconds);
            }
        }
        else
        {
            return String.Format("{0:0}:{1:00}:{2:00}:{3:00}", time_days, time_hours, time_minutes, time_seconds);
        }
    }
    /// <summary>
    /// Below an hour the minutes are not zero-padded (125 gives "2:05"), unlike normalizeTime;
    /// anything from 3600 seconds up returns "&gt;1h". time_days is not updated here.
    /// </summary>
    public string normalizeTimeJewels(int n)
    {
        time_span_a = TimeSpan.FromSeconds(n);
        time_seconds = time_span_a.Seconds;
        time_minutes = time_span_a.Minutes;
        time_hours = time_span_a.Hours;
        if (n < 3600)
        {
            return string.Format("{0:0}:{1:00}", time_minutes, time_seconds);
        }
        else
        {
            return ">1h";
        }
    }
    /// <summary>
    /// Uses time_span_b and writes only the non-zero components, each followed by its localized
    /// unit. For example, 3725 gives "1"+tr_data[11]+" 2"+tr_data[12]+" 5"+tr_data[8]. An input of
    /// 0 returns an empty string, and a trailing space remains when the seconds are zero.
    /// </summary>
    public string normalizeTimeNotation(int n)
    {
        time_span_b = TimeSpan.FromSeconds(n);
        time_seconds = time_span_b.Seconds;
        time_minutes = time_span_b.Minutes;
        time_hours = time_span_b.Hours;
        time_days = time_span_b.Days;

        string normalized = string.Empty;
        if (time_days != 0)
        {
            normalized += (time_days + Model.model.tr_data[9] + " ");
        }
        if (time_hours != 0)
        {
            normalized += (time_hours + Model.model.tr_data[11] + " ");
        }
        if (time_minutes != 0)
        {
            normalized += (time_minutes + Model.model.tr_data[12] + " ");
        }
        if (time_seconds != 0)
        {
            normalized += (time_seconds + Model.model.tr_data[8]);
        }

        return normalized;
    }

    #region U P D A T E  V I S U A L
    /// <summary>
    /// Refreshes the three currency bar labels through shortCurrencyFormat.
    /// </summary>
    public void updateCurrencyInformaion()
    {
        Model.model.ui_currency_bar_gold_text.text = shortCurrencyFormat(Model.model.gold);
        Model.model.ui_currency_bar_water_text.text = shortCurrencyFormat(Model.model.water);
        Model.model.ui_currency_bar_jewels_text.text = shortCurrencyFormat(Model.model.jewels);
    }
    /// <summary>
    /// Shows or hides the main menu buttons together.
    /// </summary>
    public void switchOnUIButtonInteractable(bool state)
    {
        Model.model.ui_button_chestmenu.SetActive(state);
        Model.model.ui_button_upgmenu.SetActive(state);
        Model.model.ui_button_settingsmenu.SetActive(state);
        Model.model.ui_button_speed.SetActive(state);
        Model.model.ui_button_managers.SetActive(state);
        Model.model.ui_button_water.SetActive(state);
        // The map and transmog buttons appear only when state is true and tile 2 of farm 0 has a
        // spawn position; in every other case they are hidden.
        if(Model.model.mo_spawn_positions[2, 0] == true && state)
        {
            Model.model.ui_button_map.SetActive(state);
            Model.model.ui_transmog_button.SetActive(state);
        }
        else
        {
            Model.model.ui_button_map.SetActive(false);
            Model.model.ui_transmog_button.SetActive(false);
        }
        // The buff bar is only ever hidden here; fillBuffBar decides when to show it.
        if(state == false)
        {
            Model.model.buffbar_go.SetActive(state);
        }

        // Both branches apply state, so the daily reward button follows state once data_loaded is
        // true and stays untouched before that.
        if(state == true && data_loaded)
        {
            Model.model.ui_everyday_reward_button.SetActive(state);
        }
        else if(data_loaded)
        {
            Model.model.ui_everyday_reward_button.SetActive(state);
        }

        // The sun buff objects are set to state in either branch, whatever isIceAgeThemeAvailable
        // returns.
        if(state == true && isIceAgeThemeAvailable())
        {
            Model.model.buff_sun_go.SetActive(state);
            Model.model.buff_sunrays_go.SetActive(state);
        }
        else
        {
            Model.model.buff_sun_go.SetActive(state);
            Model.model.buff_sunrays_go.SetActive(state);
        }
        
        
    }
    /// <summary>
    /// Always returns false.
    /// </summary>
    private bool isIceAgeThemeAvailable()
    {
        return false;
    }
    public void switchOnGoldText(int id, bool state)
    {
        Model.model.moview_gold_text_go[id].SetActive(state);
    }
    /// <summary>
    /// Shows the gold collected by object id on the current farm, formatted through
    /// shortCurrencyFormat.
    /// </summary>
    public void fillReceivedGoldText(int id)
    {
        Model.model.moview_gold_text[id].text = "<sprite=0> " + shortCurrencyFormat(Model.model.mo_gold_collected[id, current_farm]);
    }
    /// <summary>
    /// Applies the same state to the currency bars and the experience bar as well as the menu
    /// buttons.
    /// </summary>
    public void switchOnWindowInteractable(bool state)
    {
        switchOnUIButtonInteractable(state);

        Model.model.ui_currency_bar_gold_go.SetActive(state);
        Model.model.ui_currency_bar_water_go.SetActive(state);
        Model.model.ui_currency_bar_jewels_go.SetActive(state);
        Model.model.ui_exp_bar_go.SetActive(state);
    }

    /// <summary>
    /// Works out the combined income multiplier and the soonest expiry among the active buffs. The
    /// sun counts as ×2 when active and ×1 otherwise. The modifiers of the five boosts are added
    /// together, not multiplied.
    /// </summary>
    private void fillBuffBar()
    {
        buffbar_sun_modifier = 0;
        buffbar_timer = 0;
        buffbar_boost_modifier = 0;
        if (Model.model.buff_sun_isActive[current_farm])
        {
            buffbar_sun_modifier = 2;
            buffbar_timer = Model.model.buff_sun_timer[current_farm];
        }
        else
        {
            buffbar_sun_modifier = 1;
        }
        // The timer starts from the sun timer, or from the first active boost if that is 0, and
        // then drops to any shorter boost timer. For example, with the sun at 300 s and boosts of
        // (2, 120 s) and (3, 600 s), the sum is 5 and the timer shows 120 s.
        for (buffbar_i = 0; buffbar_i < 5; buffbar_i++)
        {
            if (Model.model.boost_isActive[buffbar_i])
            {
                if (buffbar_timer == 0)
                {
                    buffbar_timer = Model.model.boost_timers[buffbar_i];
                }

                buffbar_boost_modifier += Model.model.boost_modifiers[buffbar_i];

                if (buffbar_timer > Model.model.boost_timers[buffbar_i])
                {
                    buffbar_timer = Model.model.boost_timers[buffbar_i];
                }
            }
        }
        // With no sun and no boosts, the bar is hidden.
        if (buffbar_sun_modifier == 1 && buffbar_boost_modifier == 0)
        {
            Model.model.buffbar_go.SetActive(false);
        }
        else
        {
            // A zero boost sum becomes 1, so the sun alone shows x2 times IncomeModifier instead
            // of x0.
            if (buffbar_boost_modifier == 0)
            {
                buffbar_boost_modifier = 1;
            }
            Model.model.buffbar_description_text.text = (Model.model.tr_data[139] + ": x") + (buffbar_sun_modifier * buffbar_boost_modifier * IncomeModifier);
            Model.model.buffbar_timer_text.text = normalizeTime(buffbar_timer);
            Model.model.buffbar_go.SetActive(true);
        }
    }
    #endregion

    #region I N F O W I N D O W
    /// <summary>
    /// Opens the info window with the given text, marks it active and sets its release counter to
    /// 2.
    /// </summary>
    public void switchOnInfoWindow(string line)
    {
        ui_info_window_releaser_iter = 2;
        ui_info_window_isActive = true;
        Model.model.ui_info_window_text.text = line;
        Model.model.ui_info_window_go.SetActive(true);
    }

    #endregion

    #region S W I T C H W I N D O W
    /// <summary>
    /// "upgrade" grays both tabs, "jewels" highlights tab 0 and "donate" highlights tab 1. Any
    /// other string leaves the tab colors unchanged.
    /// </summary>
    public void switchOnWindowState(string state)
    {
        switch (state)
        {
            case "upgrade":
                Model.model.swt_tabs_images[0].color = Color.grey;
                Model.model.swt_tabs_images[1].color = Color.grey;
                break;
            case "jewels":
                Model.model.swt_tabs_images[0].color = Color.white;
                Model.model.swt_tabs_images[1].color = Color.grey;
                break;
            case "donate":
                Model.model.swt_tabs_images[0].color = Color.grey;
                Model.model.swt_tabs_images[1].color = Color.white;
                break;
        }
        
        // The main window is activated unless both the donate and jewels states are true. The
        // donate texts are refreshed on every call.
        if (StateMachine.state_machine.donate_menu_state == false || StateMachine.state_machine.jewels_currency_state == false)
        {
            Model.model.swt_main_go.SetActive(true);
        }
        fillDonateWindow();
    }
    public void switchOffWindowState()
    {

    }
    /// <summary>
    /// Closes the main switch window without changing any tab state.
    /// </summary>
    public void UpgradeStateClose()
    {
        Model.model.swt_main_go.SetActive(false);
    }

    #endregion

    #region J E W E L S W I N D O W

    /// <summary>
    /// Fills the texts for boosters 0–8. A booster with none owned shows its jewel cost, and an
    /// owned one shows its count followed by tr_data[10].
    /// </summary>
    public void fillJewelsTabs()
    {
        for (int i = 0; i < 9; i++)
        {
            if (Model.model.boosters_count[i] == 0)
            {
                // Boosters 5, 6 and 7 write to button slots 6, 7 and 5, while the duration texts
                // below use index i directly.
                if (i == 5)
                {
                    Model.model.upg_jewels_button_texts[6].text = "<sprite=2> " + Model.model.boosters_costs[i];
                }
                else if (i == 6)
                {
                    Model.model.upg_jewels_button_texts[7].text = "<sprite=2> " + Model.model.boosters_costs[i];
                }
                else if (i == 7)
                {
                    Model.model.upg_jewels_button_texts[5].text = "<sprite=2> " + Model.model.boosters_costs[i];
                }
                else
                {
                    Model.model.upg_jewels_button_texts[i].text = "<sprite=2> " + Model.model.boosters_costs[i];
                }
            }
            else
            {
                if (i == 5)
                {
                    Model.model.upg_jewels_button_texts[6].text = Model.model.boosters_count[i] + Model.model.tr_data[10];
                }
                else if (i == 6)
                {
                    Model.model.upg_jewels_button_texts[7].text = Model.model.boosters_count[i] + Model.model.tr_data[10];
                }
                else if (i == 7)
                {
                    Model.model.upg_jewels_button_texts[5].text = Model.model.boosters_count[i] + Model.model.tr_data[10];
                }
                else
                {
                    Model.model.upg_jewels_button_texts[i].text = Model.model.boosters_count[i] + Model.model.tr_data[10];
                }
            }

            // Durations for boosters 0, 3, 5, 6 and 8 use tr_data[12], and the others use
            // tr_data[11]. These are the same unit suffixes that normalizeTimeNotation attaches to
            // minutes and hours.
            if (i == 0 || i == 3 || i == 5 || i == 6 || i == 8)
            {
                Model.model.upg_jewels_duration_texts[i].text = Model.model.boosters_times_mormalize[i] + Model.model.tr_data[12];
            }
            else
            {
                Model.model.upg_jewels_duration_texts[i].text = Model.model.boosters_times_mormalize[i] + Model.model.tr_data[11];
            }
        }

        // Slots 4 and 5 reuse the same localized lines as slots 0 and 1.
        Model.model.upg_jewels_gold_water_items_info_texts[0].text = Model.model.tr_data[13];
        Model.model.upg_jewels_gold_water_items_info_texts[1].text = Model.model.tr_data[14];
        Model.model.upg_jewels_gold_water_items_info_texts[2].text = Model.model.tr_data[15];
        Model.model.upg_jewels_gold_water_items_info_texts[3].text = Model.model.tr_data[16];
        Model.model.upg_jewels_gold_water_items_info_texts[4].text = Model.model.tr_data[13];
        Model.model.upg_jewels_gold_water_items_info_texts[5].text = Model.model.tr_data[14];

        // Gold and water items are boosters 9–14, which map to button slots 0–5.
        for (int i = 0; i < 6; i++)
        {
            if (Model.model.boosters_count[i + 9] == 0)
            {
                Model.model.upg_jewels_gold_water_items_button_texts[i].text = "<sprite=2> " + Model.model.boosters_costs[i + 9];
            }
            else
            {
                Model.model.upg_jewels_gold_water_items_button_texts[i].text = Model.model.boosters_count[i + 9] + Model.model.tr_data[10];
            }
        }
    }

    /// <summary>
    /// When none are owned, the buy dialog opens only if there are enough jewels; otherwise the
    /// info window shows tr_data[113]. An owned booster always opens the use dialog.
    /// </summary>
    public void BuyOrUseBoost(int id)
    {
        if (Model.model.boosters_count[id] == 0)
        {
            if (Model.model.jewels >= Model.model.boosters_costs[id])
            {
                upgradeWindow(id, true);
            }
            else
            {
                switchOnInfoWindow(Model.model.tr_data[113]);
            }
        }
        else
        {
            upgradeWindow(id, false);
        }
    }

    /// <summary>
    /// Does nothing, and leaves selected_item_id unchanged, unless jewels_currency_state is true.
    /// Items 0–8 show their own booster sprite, 9–12 show sprites[0] and 13 and above show
    /// sprites[1].
    /// </summary>
    public void upgradeWindow(int n, bool buyOrUse)
    {
        if (StateMachine.state_machine.jewels_currency_state)
        {
            selected_item_id = n;
            #region I M A G E S
            if (n < 9)
            {
                Model.model.upg_accept_object_image.sprite = Model.model.upg_jewels_boosters_sprites[n];
            }
            else if (n >= 9 && n < 13)
            {
                Model.model.upg_accept_object_image.sprite = Model.model.sprites[0];
            }
            else
            {
                Model.model.upg_accept_object_image.sprite = Model.model.sprites[1];
            }
            #endregion
            #region T E X T S

            // Buying shows label tr_data[1] with the jewel cost; using shows tr_data[2] with no
            // cost.
            if (buyOrUse)
            {
                Model.model.upg_accept_label_text.text = Model.model.tr_data[1];
                Model.model.upg_accept_cost_text.text = "<sprite=2>" + Model.model.boosters_costs[n] + string.Empty;
            }
            else
            {
                Model.model.upg_accept_cost_text.text = string.Empty;
                Model.model.upg_accept_label_text.text = Model.model.tr_data[2];
            }
            #region D E S C R I P T I O N
            // Boosters 0–8 show an "x" multiplier, grouped onto boost_modifiers 0 (items 0–2), 1
            // (3–4), 2 (5–6), 3 (7) and 4 (8). Items 9–14 show a formatted amount from
            // AddAllBoostIncomeToOne. An n above 14 leaves the previous description in place.
            switch (n)
            {
                case 0:
                    Model.model.upg_accept_description_text.text = "x" + Model.model.boost_modifiers[0] + Model.model.tr_data[50];
                    break;
                case 1:
                    Model.model.upg_accept_description_text.text = "x" + Model.model.boost_modifiers[0] + Model.model.tr_data[51];
                    break;
                case 2:
                    Model.model.upg_accept_description_text.text = "x" + Model.model.boost_modifiers[0] + Model.model.tr_data[52];
                    break;
                case 3:
                    Model.model.upg_accept_description_text.text = "x" + Model.model.boost_modifiers[1] + Model.model.tr_data[53];
                    break;
                case 4:
                    Model.model.upg_accept_description_text.text = "x" + Model.model.boost_modifiers[1] + Model.model.tr_data[50];
                    break;
                case 5:
                    Model.model.upg_accept_description_text.text = "x" + Model.model.boost_modifiers[2] + Model.model.tr_data[54];
                    break;
                case 6:
                    Model.model.upg_accept_description_text.text = "x" + Model.model.boost_modifiers[2] + Model.model.tr_data[56];
                    break;
                case 7:
                    Model.model.upg_accept_description_text.text = "x" + Model.model.boost_modifiers[3] + Model.model.tr_data[54];
                    break;
                case 8:
                    Model.model.upg_accept_description_text.text = "x" + Model.model.boost_modifiers[4] + Model.model.tr_data[55];
                    break;
                case 9:
                    Model.model.upg_accept_description_text.text = "<sprite=0> " + shortCurrencyFormat(AddAllBoostIncomeToOne(n));
                    break;
                case 10:
                    Model.model.upg_accept_description_text.text = "<sprite=0> " + shortCurrencyFormat(AddAllBoostIncomeToOne(n));
                    break;
                case 11:
                    Model.model.upg_accept_description_text.text = "<sprite=0> " + shortCurrencyFormat(AddAllBoostIncomeToOne(n));
                    break;
                case 12:
                    Model.model.upg_accept_description_text.text = "<sprite=0> " + shortCurrencyFormat(AddAllBoostIncomeToOne(n));
                    break;
                case 13:
                    Model.model.upg_accept_description_text.text = "<sprite=1> " + shortCurrencyFormat(AddAllBoostIncomeToOne(n));
                    break;
                case 14:
                    Model.model.upg_accept_description_text.text = "<sprite=1> " + shortCurrencyFormat(AddAllBoostIncomeToOne(n));
                    break;
            }
            #endregion

            #endregion

            // The dark backdrop is shown together with the dialog, and
            // JewelsDialogWindowAcceptCloseButton hides both.
            Model.model.dark_back.SetActive(true);
            Model.model.upg_accept_window_go.SetActive(true);
        }
    }

    /// <summary>
    /// Acts on the item picked by the last upgradeWindow call and rechecks the state. Buying only
    /// deducts jewels and adds one to the count; the booster is applied on a later use. With none
    /// owned and too few jewels, nothing changes, but the tabs are still refreshed and the dialog
    /// is closed.
    /// </summary>
    public void JewelsDialogWindowAcceptButton()
    {
        if (StateMachine.state_machine.jewels_currency_state)
        {
            if (Model.model.boosters_count[selected_item_id] == 0 && Model.model.jewels >= Model.model.boosters_costs[selected_item_id])
            {
                Model.model.jewels -= Model.model.boosters_costs[selected_item_id];
                Model.model.boosters_count[selected_item_id]++;
            }
            else if (Model.model.boosters_count[selected_item_id] > 0)
            {
                BoosterUsage(selected_item_id);

            }
            fillJewelsTabs();
            JewelsDialogWindowAcceptCloseButton();
        }
    }

    public void JewelsDialogWindowAcceptCloseButton() 
    {
        Model.model.dark_back.SetActive(false);
        Model.model.upg_accept_window_go.SetActive(false);
    }
    #endregion

    /// <summary>
    /// A cost label is filled only when prices are loaded and that entry is non-null; otherwise it
    /// is cleared.
    /// </summary>
    public void fillDonateWindow()
    {
        for(int i = 0; i < Model.model.df_tabs_cost_texts.Length; i++)
        {
            if(Model.model.boostersinfo_prices_loaded && Model.model.boostersinfo_boosters_cost[i] != null)
            {
                Model.model.df_tabs_cost_texts[i].text = Model.model.boostersinfo_boosters_cost[i];
            }
            else
            {
                Model.model.df_tabs_cost_texts[i].text = string.Empty;
            }
        }
        // Pack labels come from tr_data[200 + i], and every pack shares the text tr_data[205]. The
        // more-info array must be at least as long as the label array.
        for(int i = 0; i < Model.model.df_packs_label_texts.Length; i++)
        {
            Model.model.df_packs_label_texts[i].text = Model.model.tr_data[200 + i];
            Model.model.df_packs_moreinfo_texts[i].text = Model.model.tr_data[205];
        }
    }
    
}
