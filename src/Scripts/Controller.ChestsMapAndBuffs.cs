/*
 * Runs the chest shop, the world map of farms and the buff panels for the Controller, reading and
 * writing shared game state through Model.model. OpenOrBuySelectedChest either charges gold or
 * jewels for one chest of the selected type, or spends one owned chest and starts a coroutine that
 * rolls rewards. Each opening coroutine holds the rewarding flag true while it fills reward slots
 * 0.2 seconds apart. SwitchCurrentFarm saves, tears down and respawns the farm objects, and opens
 * BuyFarm for farms not yet bought. The remaining methods refresh the world map labels, the sun
 * and pump buff buttons and the list of active boosts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public partial class Controller : MonoBehaviour
{
    /// <summary>
    /// Buy when none of the selected type is owned, open when at least one is. Chest 0 costs gold
    /// from CommonChestPrice(), chests 1 to 4 cost jewels from chests_chest_cost. Every successful
    /// purchase refreshes the tabs and the open button so the button switches from buy to open.
    /// </summary>
    public void OpenOrBuySelectedChest()
    {
        if (Model.model.chests_count[selected_item_id] == 0)
        {
            if (selected_item_id == 0)
            {
                if (Model.model.gold >= CommonChestPrice())
                {
                    Model.model.gold -= CommonChestPrice();
                    AddChests(selected_item_id, 1);
                    // Only common chest purchases advance this counter; jewel purchases leave it
                    // unchanged.
                    Model.model.first_chest_buyed += 1;
                    FillChestTabs();
                    UpdateChestOpenButton();
                }
                else
                {
                    // Not enough gold: nothing is charged and the text at index 115 is shown.
                    switchOnInfoWindow(Model.model.tr_data[115]);
                }
            }

            if (selected_item_id == 1)
            {
                if (Model.model.jewels >= Model.model.chests_chest_cost[selected_item_id])
                {
                    Model.model.jewels -= Model.model.chests_chest_cost[selected_item_id];
                    AddChests(selected_item_id, 1);
                    FillChestTabs();
                    UpdateChestOpenButton();
                }
                else
                {
                    switchOnInfoWindow(Model.model.tr_data[113]);
                }
            }

            if (selected_item_id == 2)
            {
                if (Model.model.jewels >= Model.model.chests_chest_cost[selected_item_id])
                {
                    Model.model.jewels -= Model.model.chests_chest_cost[selected_item_id];
                    AddChests(selected_item_id, 1);
                    FillChestTabs();
                    UpdateChestOpenButton();
                }
                else
                {
                    switchOnInfoWindow(Model.model.tr_data[113]);
                }
            }

            if (selected_item_id == 3)
            {
                if (Model.model.jewels >= Model.model.chests_chest_cost[selected_item_id])
                {
                    Model.model.jewels -= Model.model.chests_chest_cost[selected_item_id];
                    AddChests(selected_item_id, 1);
                    FillChestTabs();
                    UpdateChestOpenButton();
                }
                else
                {
                    switchOnInfoWindow(Model.model.tr_data[113]);
                }
            }

            if (selected_item_id == 4)
            {
                if (Model.model.jewels >= Model.model.chests_chest_cost[selected_item_id])
                {
                    // A chest of type 4 is sold only while the 8-slot window checked by
                    // ClosedTransmogsCount still has a closed slot, so jewels are never taken for
                    // a chest with nothing to open.
                    int count = ClosedTransmogsCount();
                    if (count > 0)
                    {
                        Model.model.jewels -= Model.model.chests_chest_cost[selected_item_id];
                        AddChests(selected_item_id, 1);
                        FillChestTabs();
                        UpdateChestOpenButton();
                    }
                    else
                    {
                        // Enough jewels but no closed slot left: jewels stay untouched and the
                        // text at index 172 is shown.
                        switchOnInfoWindow(Model.model.tr_data[172]);
                    }
                }
                else
                {
                    switchOnInfoWindow(Model.model.tr_data[113]);
                }
            }

        }
        else
        {
            // The selected chest is hidden before the switch, so it is hidden even in the branches
            // below that refuse to open it.
            HideSelectedChest();
            switch (selected_item_id)
            {
                case 0:
                    // The count drops before the coroutine starts, so a second press during the
                    // reward animation sees the reduced count.
                    Model.model.chests_count[selected_item_id] -= 1;
                    StartCoroutine(OpenCommonChest());

                    break;

                case 1:
                    Model.model.chests_count[selected_item_id] -= 1;
                    StartCoroutine(OpenRareChest());

                    break;

                case 2:
                    Model.model.chests_count[selected_item_id] -= 1;
                    StartCoroutine(OpenEpicChest());

                    break;

                case 3:
                    // Manager chests open only while fewer than 48 managers exist; at 48 the chest
                    // is kept and the text at index 173 is shown instead.
                    if (Model.model.managers_count < 48)
                    {
                        Model.model.chests_count[selected_item_id] -= 1;
                        StartCoroutine(OpenManagerChest());
                    }
                    else
                    {
                        switchOnInfoWindow(Model.model.tr_data[173]);
                    }

                    break;

                case 4:
                    // With no closed slot the chest is kept and no coroutine runs.
                    int count = ClosedTransmogsCount();
                    if (count > 0)
                    {
                        Model.model.chests_count[selected_item_id] -= 1;
                        StartCoroutine(OpenTransmogChest());
                    }

                    break;
            }

            // Runs on every open attempt, including refused ones, so the tab counts match
            // chests_count.
            FillChestTabs();
        }
    }

    /// <summary>
    /// Counts false entries in transmog_mo_isOpen from tiles_count to tiles_count + 7. For example,
    /// if three of those eight flags are still false the result is 3, and 0 means the window is
    /// fully open.
    /// </summary>
    int ClosedTransmogsCount()
    {
        int count = 0;

        for (int i = 0; i < 8; i++)
        {
            if (Model.model.transmog_mo_isOpen[tiles_count + i] == false)
            {
                count += 1;
            }
        }

        return count;
    }

    /// <summary>
    /// Grants two rewards. Each uses a roll in [0, percent_max): below 45 gold equal to
    /// CollectBoosterForTime(300), 45 to 74 water, 75 to 84 experience, 85 to 94 one rare chest,
    /// and anything higher jewels. A roll of 80, for example, grants experience.
    /// </summary>
    IEnumerator OpenCommonChest()
    {
        // rewarding stays true until the last slot is filled, marking that a reward sequence is
        // running.
        rewarding = true;
        for (int i = 0; i < 2; i++)
        {

            // chest_roll is reused below for the reward amount, so the original bracket roll is
            // lost after the branch is chosen.
            chest_roll = UnityEngine.Random.Range(0, percent_max);
            if (chest_roll < 45)
            {
                chest_gold_reward = CollectBoosterForTime(300);
                Model.model.gold += chest_gold_reward;
                Model.model.chests_rewards_images[i].sprite = Model.model.sprites[0];
                Model.model.chests_rewards_count_text[i].text = shortCurrencyFormat(chest_gold_reward);
            }
            else if (chest_roll >= 45 && chest_roll < 75)
            {
                // Unity's integer Random.Range excludes the upper bound, so this water amount is
                // 30 to 299.
                chest_roll = UnityEngine.Random.Range(30, 300);
                Model.model.water += chest_roll;
                Model.model.chests_rewards_images[i].sprite = Model.model.sprites[1];
                Model.model.chests_rewards_count_text[i].text = shortCurrencyFormat(chest_roll);
            }
            else if (chest_roll >= 75 && chest_roll < 85)
            {
                // Gives 250 to 499 experience. The amount is shown as plain digits, while gold,
                // water and jewels use shortCurrencyFormat.
                chest_roll = UnityEngine.Random.Range(250, 500);
                Model.model.expirience += chest_roll;
                Model.model.chests_rewards_images[i].sprite = Model.model.sprites[3];
                Model.model.chests_rewards_count_text[i].text = "" + chest_roll;
            }
            else if (chest_roll >= 85 && chest_roll < 95)
            {
                // Adds a chest of type 1, so opening this chest can feed the stock of the next
                // tier.
                AddChests(1, 1);
                Model.model.chests_rewards_images[i].sprite = Model.model.chests_sprites[1];
                Model.model.chests_rewards_count_text[i].text = "1";
            }
            else
            {
                // Gives 10 to 49 jewels.
                chest_roll = UnityEngine.Random.Range(10, 50);
                Model.model.jewels += chest_roll;
                Model.model.chests_rewards_images[i].sprite = Model.model.sprites[2];
                Model.model.chests_rewards_count_text[i].text = shortCurrencyFormat(chest_roll);
            }

            // Slot i is shown and animated only after its sprite and text are set, so the
            // animation never plays on stale data.
            Model.model.chests_rewards_tab_go[i].SetActive(true);
            Model.model.chests_rewards_view[i].PlayOpenAnim();
            updateCurrencyInformaion();

            // This pause spaces the reveals 0.2 seconds apart; two slots take about 0.4 seconds
            // before rewarding clears.
            yield return new WaitForSeconds(0.2f);
        }
        rewarding = false;
    }

    /// <summary>
    /// Grants three rewards with the same scheme as the common chest but shifted brackets: below 42
    /// gold, 42 to 71 water, 72 to 81 experience, 82 to 84 one chest of type 2, and the rest
    /// jewels. Reward slots 0 to 2 must exist.
    /// </summary>
    IEnumerator OpenRareChest()
    {
        rewarding = true;
        for (int i = 0; i < 3; i++)
        {
            chest_roll = UnityEngine.Random.Range(0, percent_max);
            if (chest_roll < 42)
            {
                chest_gold_reward = CollectBoosterForTime(300);
                Model.model.gold += chest_gold_reward;
                Model.model.chests_rewards_images[i].sprite = Model.model.sprites[0];
                Model.model.chests_rewards_count_text[i].text = shortCurrencyFormat(chest_gold_reward);
            }
            else if (chest_roll >= 42 && chest_roll < 72)
            {
                chest_roll = UnityEngine.Random.Range(30, 300);
                Model.model.water += chest_roll;
                Model.model.chests_rewards_images[i].sprite = Model.model.sprites[1];
                Model.model.chests_rewards_count_text[i].text = shortCurrencyFormat(chest_roll);
            }
            else if (chest_roll >= 72 && chest_roll < 82)
            {
                chest_roll = UnityEngine.Random.Range(250, 500);
                Model.model.expirience += chest_roll;
                Model.model.chests_rewards_images[i].sprite = Model.model.sprites[3];
                Model.model.chests_rewards_count_text[i].text = "" + chest_roll;
            }
            else if (chest_roll >= 82 && chest_roll < 85)
            {
                // Only three roll values (82, 83, 84) give an epic chest, the narrowest bracket in
                // this chest.
                AddChests(2, 1);
                Model.model.chests_rewards_images[i].sprite = Model.model.chests_sprites[2];
                Model.model.chests_rewards_count_text[i].text = "1";
            }
            else
            {
                chest_roll = UnityEngine.Random.Range(10, 50);
                Model.model.jewels += chest_roll;
                Model.model.chests_rewards_images[i].sprite = Model.model.sprites[2];
                Model.model.chests_rewards_count_text[i].text = shortCurrencyFormat(chest_roll);
            }

            Model.model.chests_rewards_tab_go[i].SetActive(true);
            Model.model.chests_rewards_view[i].PlayOpenAnim();
            updateCurrencyInformaion();

            yield return new WaitForSeconds(0.2f);
        }
        rewarding = false;
    }

    /// <summary>
    /// Grants four rewards, so reward slots 0 to 3 must exist. Brackets: below 25 gold, 25 to 59
    /// water, 60 to 69 experience, 70 to 89 jewels, and rolls of 90 and above fall through to a
    /// booster sub-roll. This chest never gives another chest.
    /// </summary>
    IEnumerator OpenEpicChest()
    {
        rewarding = true;
        for (int i = 0; i < 4; i++)
        {
            chest_roll = UnityEngine.Random.Range(0, percent_max);
            if (chest_roll < 25)
            {
                chest_gold_reward = CollectBoosterForTime(300);
                Model.model.gold += chest_gold_reward;
                Model.model.chests_rewards_images[i].sprite = Model.model.sprites[0];
                Model.model.chests_rewards_count_text[i].text = shortCurrencyFormat(chest_gold_reward);
            }
            else if (chest_roll >= 25 && chest_roll < 60)
            {
                chest_roll = UnityEngine.Random.Range(30, 300);
                Model.model.water += chest_roll;
                Model.model.chests_rewards_images[i].sprite = Model.model.sprites[1];
                Model.model.chests_rewards_count_text[i].text = shortCurrencyFormat(chest_roll);
            }
            else if (chest_roll >= 60 && chest_roll < 70)
            {
                chest_roll = UnityEngine.Random.Range(250, 500);
                Model.model.expirience += chest_roll;
                Model.model.chests_rewards_images[i].sprite = Model.model.sprites[3];
                Model.model.chests_rewards_count_text[i].text = "" + chest_roll;
            }
            else if (chest_roll >= 70 && chest_roll < 90)
            {
                chest_roll = UnityEngine.Random.Range(10, 50);
                Model.model.jewels += chest_roll;
                Model.model.chests_rewards_images[i].sprite = Model.model.sprites[2];
                Model.model.chests_rewards_count_text[i].text = shortCurrencyFormat(chest_roll);
            }
            else
            {
                // The sub-roll is 0 to 49 and picks one booster. 0 to 19 gives booster 0, 20 to 29
                // booster 3, 30 to 39 booster 5, 40 to 44 booster 1 and 45 to 49 booster 7. A
                // sub-roll of 42, for example, adds booster 1.
                chest_roll = UnityEngine.Random.Range(0, 50);
                if (chest_roll < 20)
                {
                    // The same index chooses both the count entry and the sprite in
                    // upg_jewels_boosters_sprites, so the two arrays must stay in matching order.
                    Model.model.boosters_count[0] += 1;
                    Model.model.chests_rewards_images[i].sprite = Model.model.upg_jewels_boosters_sprites[0];
                    Model.model.chests_rewards_count_text[i].text = "1";
                }
                else if (chest_roll >= 20 && chest_roll < 30)
                {
                    Model.model.boosters_count[3] += 1;
                    Model.model.chests_rewards_images[i].sprite = Model.model.upg_jewels_boosters_sprites[3];
                    Model.model.chests_rewards_count_text[i].text = "1";
                }
                else if (chest_roll >= 30 && chest_roll < 40)
                {
                    Model.model.boosters_count[5] += 1;
                    Model.model.chests_rewards_images[i].sprite = Model.model.upg_jewels_boosters_sprites[5];
                    Model.model.chests_rewards_count_text[i].text = "1";
                }
                else if (chest_roll >= 40 && chest_roll < 45)
                {
                    Model.model.boosters_count[1] += 1;
                    Model.model.chests_rewards_images[i].sprite = Model.model.upg_jewels_boosters_sprites[1];
                    Model.model.chests_rewards_count_text[i].text = "1";
                }
                else
                {
                    Model.model.boosters_count[7] += 1;
                    Model.model.chests_rewards_images[i].sprite = Model.model.upg_jewels_boosters_sprites[7];
                    Model.model.chests_rewards_count_text[i].text = "1";
                }
            }

            Model.model.chests_rewards_tab_go[i].SetActive(true);
            Model.model.chests_rewards_view[i].PlayOpenAnim();
            updateCurrencyInformaion();

            yield return new WaitForSeconds(0.2f);
        }
        rewarding = false;
    }
    /// <summary>
    /// Always gives exactly one manager in slot 0. The loop runs once, which keeps its layout the
    /// same as the multi-slot chests.
    /// </summary>
    IEnumerator OpenManagerChest()
    {
        rewarding = true;
        for (int i = 0; i < 1; i++)
        {
            Model.model.chests_rewards_images[i].sprite = Model.model.sprites[4];
            Model.model.chests_rewards_count_text[i].text = "1";
            // Integer Range with an exclusive top gives 0 or 1 here, and 0 to 8 for the image
            // value on the next line.
            int random_skill_value = UnityEngine.Random.Range(0, 2);
            int random_image_value = UnityEngine.Random.Range(0, 9);
            ManagerModel mn = new ManagerModel(1, 3, random_skill_value, 999, 999, random_image_value);
            Model.model.managers.Add(mn);
            // managers_count is kept in step with the managers list by hand.
            // OpenOrBuySelectedChest reads it to enforce the limit of 48.
            Model.model.managers_count++;

            Model.model.chests_rewards_tab_go[i].SetActive(true);
            Model.model.chests_rewards_view[i].PlayOpenAnim();
            updateCurrencyInformaion();

            yield return new WaitForSeconds(0.2f);
        }
        rewarding = false;
    }
    /// <summary>
    /// Reveals one transmog in slot 0. Both indices come from ClosedTransmogsCount before any flag
    /// changes, so they use the same count. With 3 closed slots, the sprite index is 5 and flag
    /// index 17 is set.
    /// </summary>
    IEnumerator OpenTransmogChest()
    {
        rewarding = true;
        for (int i = 0; i < 1; i++)
        {
            Model.model.chests_rewards_images[i].sprite = Model.model.transmog_sprites[8 - ClosedTransmogsCount()];
            Model.model.chests_rewards_count_text[i].text = "1";
            // Setting the flag lowers ClosedTransmogsCount's result for later buy and open checks,
            // provided this index falls in the window that method scans.
            Model.model.transmog_mo_isOpen[20 - ClosedTransmogsCount()] = true;

            Model.model.chests_rewards_tab_go[i].SetActive(true);
            Model.model.chests_rewards_view[i].PlayOpenAnim();
            updateCurrencyInformaion();

            yield return new WaitForSeconds(0.2f);
        }
        rewarding = false;
    }

    /// <summary>
    /// A bought farm becomes current; an unbought one is passed to BuyFarm. The steps run in order:
    /// save, set current_farm, destroy every tile object and reset its timer, change the
    /// background, respawn, apply manager skills, redraw, close the map, then create offline
    /// rewards.
    /// </summary>
    public void SwitchCurrentFarm(int farm_id)
    {
        if (Model.model.wm_farm_isBuyed[farm_id])
        {
            // Saving comes before current_farm changes, so the farm being left is saved before its
            // objects are destroyed.
            Model.model.ModelSaveSave();
            current_farm = farm_id;

            for (int i = 0; i < Model.model.Tiles_All_Count; i++)
            {
                Destroy(Model.model.mo_main_go[i]);
                // Timers are reset together with the destroyed objects, so the respawned farm does
                // not carry timers over from the previous one.
                mo_timers[i] = 0;
            }

            Model.model.wm_main_fon_spriterenderer.sprite = Model.model.wm_main_fon[farm_id];

            m_MO_Spawn();
            SetManagerOneFarmSkills();
            Graphics();

            WorldMapClose();
            // Runs last, after the new farm is spawned and current.
            CreateOfflineRewards();
        }
        else
        {
            BuyFarm(farm_id);
        }
    }

    /// <summary>
    /// Sets up one map entry per farm. Bought farms are unlocked and show an income figure. The
    /// current farm sums mo_gold_collected over tiles whose spawn flag is set, and other bought
    /// farms use CheckDateForIncome. Unbought farms stay locked and show their purchase cost.
    /// </summary>
    public void FillWorldMap()
    {
        for (int i = 0; i < Model.model.Farms_Count; i++)
        {
            if (Model.model.wm_farm_isBuyed[i])
            {
                Model.model.wmview_farm_lock_image_go[i].SetActive(false);
                Model.model.wmview_farm_button_text[i].text = Model.model.tr_data[290];
                if (i == current_farm)
                {
                    // Only tiles with a set spawn flag count. For example, flagged tiles holding
                    // 100 and 250 give 350, and unflagged tiles add nothing.
                    double sum = 0;

                    for (int j = 0; j < Model.model.Tiles_All_Count; j++)
                    {
                        if (Model.model.mo_spawn_positions[j, current_farm] == true)
                        {
                            sum += Model.model.mo_gold_collected[j, current_farm];
                        }
                    }

                    Model.model.wmview_farm_costs[i].text = "<sprite=0> " + shortCurrencyFormat(sum);
                }
                else
                {
                    Model.model.wmview_farm_costs[i].text = "<sprite=0> " + shortCurrencyFormat(CheckDateForIncome(i));
                }
            }
            else
            {
                Model.model.wmview_farm_lock_image_go[i].SetActive(true);
                Model.model.wmview_farm_costs[i].text = shortCurrencyFormat(Model.model.wm_farm_costs[i]);
                Model.model.wmview_farm_button_text[i].text = Model.model.tr_data[291];
            }
        }
    }

    /// <summary>
    /// With too little gold nothing happens and no message is shown. A successful buy only unlocks
    /// the farm on the map; the player must select it again to switch.
    /// </summary>
    void BuyFarm(int farm_id)
    {
        if (Model.model.gold >= Model.model.wm_farm_costs[farm_id])
        {
            Model.model.gold -= Model.model.wm_farm_costs[farm_id];
            Model.model.wm_farm_isBuyed[farm_id] = true;

            FillWorldMap();
        }
    }

    /// <summary>
    /// Turns window interaction back on, then returns the state machine to "game".
    /// </summary>
    public void WorldMapClose()
    {
        switchOnWindowInteractable(true);
        StateMachine.state_machine.StateSwitch("game");
    }

    /// <summary>
    /// Moves the current farm's stored well water into the player total and zeroes it, so the same
    /// water cannot be collected twice. The label is hidden and the particle effect plays.
    /// </summary>
    public void CollectWellWater()
    {
        Model.model.water += Model.model.well_water_collected[current_farm];
        Model.model.well_water_collected[current_farm] = 0;

        Model.model.wellgui_text_go.SetActive(false);
        Model.model.wellgui_particle.Play();
    }

    /// <summary>
    /// Buff buttons appear only when an ad is loaded. With an ad, the sun buttons are only turned
    /// on, and only in game state, so outside game state they keep their previous visibility. The
    /// pump button follows the spawn flag at [2, 0]. With no ad, all three are hidden.
    /// </summary>
    public void m_PostPopup()
    {
        if(AdvertIsLoaded())
        {
            if (StateMachine.state_machine.game_state == true)
            {
                Model.model.buff_sun_go.SetActive(true);
                Model.model.buff_sunrays_go.SetActive(true);
            }

            if(Model.model.mo_spawn_positions[2, 0] == true)
            {
                Model.model.buff_pump_go.SetActive(true);
            }
            else
            {
                Model.model.buff_pump_go.SetActive(false);
            }
        }
        else
        {
            Model.model.buff_sunrays_go.SetActive(false);
            Model.model.buff_sun_go.SetActive(false);
            Model.model.buff_pump_go.SetActive(false);
        }
    }

    /// <summary>
    /// Any buff_id other than 0 gets the pump texts, but the image is still indexed by buff_id
    /// itself, so buffviewew_image_sprites needs an entry for each id passed in.
    /// </summary>
    public void FillBuffView(int buff_id)
    {
        if (buff_id == 0) //sun
        {
            Model.model.buffview_label_text.text = Model.model.tr_data[120];
            Model.model.buffview_description_text.text = Model.model.tr_data[121];
            Model.model.buffview_button_text.text = Model.model.tr_data[122];
        }
        else //pump
        {
            Model.model.buffview_label_text.text = Model.model.tr_data[119];
            // The pump description always ends with the fixed figure after sprite 1.
            Model.model.buffview_description_text.text = Model.model.tr_data[118] + "\n<sprite=1> 1.800";
            Model.model.buffview_button_text.text = Model.model.tr_data[122];
        }

        Model.model.buffview_image.sprite = Model.model.buffviewew_image_sprites[buff_id];
    }

    /// <summary>
    /// Shows at most one rewarded video per grant of ad_allowed. The sun window is checked before
    /// the pump window, so if both states are true only "Sun" is requested.
    /// </summary>
    public void BuffActivate()
    {
        if(ad_allowed)
        {
            if (StateMachine.state_machine.sun_window_state == true)
            {
                AdvertShowVideoAds("Sun");
            }
            else if (StateMachine.state_machine.pump_window_state == true)
            {
                AdvertShowVideoAds("Pump");
            }

            // The flag is cleared even when neither window state is true and no video was
            // requested.
            ad_allowed = false;
        }
    }

    /// <summary>
    /// Rebuilds the buff list from the top. All rows are hidden first, then each active effect
    /// takes the next free row, with the sun buff first and boosts 0 to 4 after it. For example, if
    /// the sun buff and boost 2 are active, they fill rows 0 and 1 and the rest stay hidden.
    /// </summary>
    public void m_BoosterInfoUpdate() //update bufflist
    {
        int text_iterator = 0;

        // Loops over the timer text array's length but also indexes the buff text objects, so both
        // arrays need at least that many entries.
        for (int i = 0; i < Model.model.bufflist_timers_text.Length; i++)
        {
            Model.model.bufflist_buffs_text_go[i].SetActive(false);
            Model.model.bufflist_timers_text_go[i].SetActive(false);
        }

        if (Model.model.buff_sun_isActive[current_farm])
        {
            // The sun entry always reads x2 and uses the current farm's sun timer.
            Model.model.bufflist_buffs_text[text_iterator].text = "[x2] " + Model.model.tr_data[120];
            Model.model.bufflist_timers_text[text_iterator].text = normalizeTime(Model.model.buff_sun_timer[current_farm]);

            Model.model.bufflist_timers_text_go[text_iterator].SetActive(true);
            Model.model.bufflist_buffs_text_go[text_iterator].SetActive(true);

            text_iterator += 1;
        }

        // Up to six entries (sun plus five boosts) can be active together, so the row arrays need
        // at least six slots for text_iterator to stay in range.
        if (Model.model.boost_isActive[0])
        {
            // The bracket shows the modifier times IncomeModifier. For example, modifier 2 and
            // IncomeModifier 10 give "[+20] x2" followed by the text at index 292.
            Model.model.bufflist_buffs_text[text_iterator].text = "[+" + Model.model.boost_modifiers[0] * IncomeModifier + "] x" + Model.model.boost_modifiers[0] + " "
                + Model.model.tr_data[292];
            Model.model.bufflist_timers_text[text_iterator].text = normalizeTime(Model.model.boost_timers[0]);

            Model.model.bufflist_timers_text_go[text_iterator].SetActive(true);
            Model.model.bufflist_buffs_text_go[text_iterator].SetActive(true);

            text_iterator += 1;
        }

        if (Model.model.boost_isActive[1])
        {
            Model.model.bufflist_buffs_text[text_iterator].text = "[+" + Model.model.boost_modifiers[1] * IncomeModifier + "] x" + Model.model.boost_modifiers[1] + " "
                + Model.model.tr_data[292];
            Model.model.bufflist_timers_text[text_iterator].text = normalizeTime(Model.model.boost_timers[1]);

            Model.model.bufflist_timers_text_go[text_iterator].SetActive(true);
            Model.model.bufflist_buffs_text_go[text_iterator].SetActive(true);

            text_iterator += 1;
        }

        if (Model.model.boost_isActive[2])
        {
            Model.model.bufflist_buffs_text[text_iterator].text = "[+" + Model.model.boost_modifiers[2] * IncomeModifier + "] x" + Model.model.boost_modifiers[2] + " "
                + Model.model.tr_data[292];
            Model.model.bufflist_timers_text[text_iterator].text = normalizeTime(Model.model.boost_timers[2]);

            Model.model.bufflist_timers_text_go[text_iterator].SetActive(true);
            Model.model.bufflist_buffs_text_go[text_iterator].SetActive(true);

            text_iterator += 1;
        }

        if (Model.model.boost_isActive[3])
        {
            Model.model.bufflist_buffs_text[text_iterator].text = "[+" + Model.model.boost_modifiers[3] * IncomeModifier + "] x" + Model.model.boost_modifiers[3] + " "
                + Model.model.tr_data[292];
            Model.model.bufflist_timers_text[text_iterator].text = normalizeTime(Model.model.boost_timers[3]);

            Model.model.bufflist_timers_text_go[text_iterator].SetActive(true);
            Model.model.bufflist_buffs_text_go[text_iterator].SetActive(true);

            text_iterator += 1;
        }

        if (Model.model.boost_isActive[4])
        {
            Model.model.bufflist_buffs_text[text_iterator].text = "[+" + Model.model.boost_modifiers[4] * IncomeModifier + "] x" + Model.model.boost_modifiers[4] + " "
                + Model.model.tr_data[292];
            Model.model.bufflist_timers_text[text_iterator].text = normalizeTime(Model.model.boost_timers[4]);

            Model.model.bufflist_timers_text_go[text_iterator].SetActive(true);
            Model.model.bufflist_buffs_text_go[text_iterator].SetActive(true);

            text_iterator += 1;
        }
    }
}
