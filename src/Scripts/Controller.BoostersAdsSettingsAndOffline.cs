/*
 * Handles booster use, rewarded video ads and their rewards, the settings menu, click sounds, the
 * transmog picker and offline earnings, reading and writing all game state through the Model.model
 * singleton. Offline earnings move in steps: CreateOfflineRewards measures the time since the
 * farm's stored timestamp, fills offline_gold and offline_water, and opens the offline screen. The
 * player then collects them through OfflineRewardAcceptNoVideo, or through a rewarded video and
 * OfflineCardGiftCard_Callback; both paths zero the pending amounts and save.
 * OfflineRewardsAcceptWithVideo clears ad_allowed before a video, and each reward callback sets it
 * back to true only when the view finishes.
 */
using System;
using Random = UnityEngine.Random;
using TMPro;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.Purchasing;
public partial class Controller : MonoBehaviour
{
    /// <summary>
    /// Spends one booster of the given ListOfBoosters id. The newer types add that booster's
    /// boosters_times value to a shared timer slot and mark the slot active (0 water, 1 speed-up, 2
    /// income, 3 fertilizer, 4 magnet), so repeated use stacks: a slot at 300 plus a 600 booster
    /// becomes 900. The older types instead pay an immediate lump of gold from
    /// AddAllBoostIncomeToOne. Callers must make sure a booster is owned, because the count is
    /// lowered unchecked. An unmatched id does nothing.
    /// </summary>
    private void BoosterUsage(int boosterID)
    {
        switch (boosterID)
        {
            //water
            //water
            //water
            case (int) ListOfBoosters.newWaterBoosterType_1:
                Model.model.boost_timers[0] += Model.model.boosters_times[boosterID];
                Model.model.boost_isActive[0] = true;
                Model.model.boosters_count[boosterID] -= 1;
                break;
            case (int) ListOfBoosters.newWaterBoosterType_2:

                Model.model.boost_timers[0] += Model.model.boosters_times[boosterID];
                Model.model.boost_isActive[0] = true;
                Model.model.boosters_count[boosterID] -= 1;
                break;
            case (int) ListOfBoosters.newWaterBoosterType_3:

                Model.model.boost_timers[0] += Model.model.boosters_times[boosterID];
                Model.model.boost_isActive[0] = true;
                Model.model.boosters_count[boosterID] -= 1;
                break;
            //speedup
            //speedup
            //speedup
            case (int) ListOfBoosters.newSpeedSkillUpBoosterType_1:

                Model.model.boost_timers[1] += Model.model.boosters_times[boosterID];
                Model.model.boost_isActive[1] = true;
                Model.model.boosters_count[boosterID] -= 1;
                break;
            case (int) ListOfBoosters.newSpeedSkillUpBoosterType_2:

                Model.model.boost_timers[1] += Model.model.boosters_times[boosterID];
                Model.model.boost_isActive[1] = true;
                Model.model.boosters_count[boosterID] -= 1;
                break;
            //x2
            //x2
            //x2
            case (int) ListOfBoosters.newIncomeBoosterType_1:
                Model.model.boost_timers[2] += Model.model.boosters_times[boosterID];
                Model.model.boost_isActive[2] = true;
                Model.model.boosters_count[boosterID] -= 1;
                break;
            case (int) ListOfBoosters.newIncomeBoosterType_2:
                Model.model.boost_timers[2] += Model.model.boosters_times[boosterID];
                Model.model.boost_isActive[2] = true;
                Model.model.boosters_count[boosterID] -= 1;
                break;
            //fertilizer
            //fertilizer
            //fertilizer
            case (int) ListOfBoosters.newFertilizerType_1:
                Model.model.boost_timers[3] += Model.model.boosters_times[boosterID];
                Model.model.boost_isActive[3] = true;
                Model.model.boosters_count[boosterID] -= 1;
                break;
            //magnet
            //magnet
            //magnet
            case (int) ListOfBoosters.newMagnitType_1:
                Model.model.boost_timers[4] += Model.model.boosters_times[boosterID];
                Model.model.boost_isActive[4] = true;
                Model.model.boosters_count[boosterID] -= 1;
                break;
            //water
            case (int) ListOfBoosters.WaterBoosterType_1:
                Model.model.boosters_count[boosterID]--;
                Model.model.gold += AddAllBoostIncomeToOne(boosterID);
                break;
            //watering
            case (int) ListOfBoosters.WateringBoosterType_1:
                Model.model.boosters_count[boosterID]--;
                Model.model.gold += AddAllBoostIncomeToOne(boosterID);
                break;
            //current income all while
            case (int) ListOfBoosters.IncomeBoosterType_1:
                Model.model.boosters_count[boosterID]--;
                Model.model.gold += AddAllBoostIncomeToOne(boosterID);
                break;
            //cooldown
            case (int) ListOfBoosters.CooldownBoosterType_1:
                Model.model.boosters_count[boosterID]--;
                Model.model.gold += AddAllBoostIncomeToOne(boosterID);
                break;
            //fertilizer
            case (int) ListOfBoosters.fertilizerType_1:
                Model.model.boosters_count[boosterID]--;
                Model.model.gold += AddAllBoostIncomeToOne(boosterID);
                break;
            //magnitude
            case (int) ListOfBoosters.MagnitType_1:
                Model.model.boosters_count[boosterID]--;
                Model.model.gold += AddAllBoostIncomeToOne(boosterID);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Turns a booster id into a one-off gold amount. The four income-based types sum united_income
    /// over every tile and all four farm columns, dividing each entry by 5, then multiply by 600
    /// times 3, 12, 48 or 144. For example, an income sum of 50 becomes 10, so the water booster
    /// pays 10*1800 = 18000. Fertilizer and magnet pay a flat 1800 or 7200 regardless of income,
    /// and any other id pays 1800.
    /// </summary>
    public double AddAllBoostIncomeToOne(int id)
    {
        var boostIncome = 0d;
        switch (id)
        {
            case (int) ListOfBoosters.WaterBoosterType_1:
                for (int i = 0; i < tiles_count; i++)
                    for (int i2 = 0; i2 < 4; i2++)
                        boostIncome += Model.model.united_income[i, i2] / 5d;
                return boostIncome *= 600 * 3;
            case (int) ListOfBoosters.WateringBoosterType_1:
                for (int i = 0; i < tiles_count; i++)
                    for (int i2 = 0; i2 < 4; i2++)
                        boostIncome += Model.model.united_income[i, i2] / 5d;
                return boostIncome *= 600 * 12;
            case (int) ListOfBoosters.IncomeBoosterType_1:
                for (int i = 0; i < tiles_count; i++)
                    for (int i2 = 0; i2 < 4; i2++)
                        boostIncome += Model.model.united_income[i, i2] / 5d;
                return boostIncome *= 600 * 48;
            case (int) ListOfBoosters.CooldownBoosterType_1:
                for (int i = 0; i < tiles_count; i++)
                    for (int i2 = 0; i2 < 4; i2++)
                        boostIncome += Model.model.united_income[i, i2] / 5d;
                return boostIncome *= 600 * 144;
            case (int) ListOfBoosters.fertilizerType_1:
                return 600 * 3;
            case (int) ListOfBoosters.MagnitType_1:
                return 600 * 12;
            default:
                return 600 * 3;
        }
    }

    /// <summary>
    /// Uses the same income sum as AddAllBoostIncomeToOne, scaled by the given time instead of a
    /// fixed multiplier: a sum of 10 after division and a boosterTime of 60 give 600.
    /// </summary>
    public double CollectBoosterForTime(int boosterTime)
    {
        var boostAllIncome = 0d;
        for (int i = 0; i < tiles_count; i++)
            for (int i2 = 0; i2 < 4; i2++)
                boostAllIncome += Model.model.united_income[i, i2] / 5d;

        return boostAllIncome * boosterTime;
    }

    #region Ads

    private bool AdvertIsLoaded()
    {
        // The readiness check and every Show call use the same Unity Ads placement.
        return Advertisement.IsReady("rewardedVideo");
    }

    private void AdvertShowVideoAds(string id)
    {
        if (AdvertIsLoaded())
        {
            ShowOptions showOptions = new ShowOptions();
            // The id picks the reward callback that runs after the video. An id other than Sun,
            // Pump or Offline shows nothing, and nothing happens when no ad is ready.
            switch (id)
            {
                case "Sun":
                    showOptions.resultCallback = SUNCardGiftCard_Callback;
                    Advertisement.Show("rewardedVideo", showOptions);
                    break;
                case "Pump":
                    showOptions.resultCallback = PMCardGiftCard_Callback;

                    Advertisement.Show("rewardedVideo", showOptions);
                    break;
                case "Offline":
                    showOptions.resultCallback = OfflineCardGiftCard_Callback;

                    Advertisement.Show("rewardedVideo", showOptions);
                    break;
            }
        }
    }

    #region Ads Callback

    /// <summary>
    /// передать аргументы callback
    /// </summary>


    private void SUNCardGiftCard_Callback(ShowResult showResult)
    {
        if (showResult == ShowResult.Finished)
        {
            // A finished view adds 10800 to whatever sun buff time the current farm has left,
            // refreshes the buff bar and calls AddChests(0, 1). Skipped or failed views grant
            // nothing and leave ad_allowed as it was.
            Model.model.buff_sun_isActive[current_farm] = true;
            Model.model.buff_sun_timer[current_farm] += 10800;
            fillBuffBar();
            AddChests(0, 1);
            ad_allowed = true;
        }
        else if (showResult == ShowResult.Skipped)
        {
        }
        else if (showResult == ShowResult.Failed)
        {
        }
    }

    private void PMCardGiftCard_Callback(ShowResult showResult)
    {
        if (showResult == ShowResult.Finished)
        {
            // A finished view adds 1800 water and calls AddChests(0, 1); other results change
            // nothing.
            Model.model.water += 1800;

            AddChests(0, 1);
            ad_allowed = true;
        }
        else if (showResult == ShowResult.Skipped)
        {
        }
        else if (showResult == ShowResult.Failed)
        {
        }
    }


    private void OfflineCardGiftCard_Callback(ShowResult showResult)
    {
        // A finished view pays the pending offline gold and water twice over. A skipped or failed
        // view still pays them once, so trying the video never costs the base reward.
        if (showResult == ShowResult.Finished)
        {
            Model.model.gold += offline_gold * 2;
            Model.model.water += offline_water * 2;
            AddChests(0, 1);
            ad_allowed = true;
        }
        else if (showResult == ShowResult.Skipped)
        {
            Model.model.gold += offline_gold;
            Model.model.water += offline_water;
        }
        else if (showResult == ShowResult.Failed)
        {
            Model.model.gold += offline_gold;
            Model.model.water += offline_water;
        }
        // Zeroing the amounts after every outcome and then saving means a later accept cannot pay
        // the same amounts again.
        offline_water = 0;
        offline_gold = 0;
        Model.model.ModelSaveSave();
    }

    #endregion

    #endregion

    /// <summary>
    /// Builds the main settings page. It shows the label and version, turns on settings buttons 0
    /// to 2 with their descriptions and hides the fourth, and fills the descriptions from
    /// tr_data[91] to tr_data[94]. Both language buttons are hidden, and the sound button is tinted
    /// white when sound is on and grey when it is off.
    /// </summary>
    public void SettingButton()
    {
        Model.model.settings_label_text.text = Model.model.tr_data[90];
        Model.model.settings_version_text.text = Application.version;
        Model.model.settings_version_go.SetActive(true);
        //
        for (int i = 0; i < 4; i++)
        {
            if (i != 3)
            {
                Model.model.settings_buttons_go[i].SetActive(true);
                Model.model.settings_desc_texts_go[i].SetActive(true);
            }
            else
            {
                Model.model.settings_buttons_go[i].SetActive(false);
                Model.model.settings_desc_texts_go[i].SetActive(false);
            }
            Model.model.settings_disc_text[i].text = Model.model.tr_data[91 + i];
        }
        for (int i = 0; i < 2; i++)
        {
            Model.model.settings_language_buttons_go[i].SetActive(false);
            Model.model.settings_language_texts_go[i].SetActive(false);
        }
        //
        Model.model.settings_language_texts[0].text = Model.model.tr_data[70];
        Model.model.settings_language_texts[1].text = Model.model.tr_data[71];
        if (Model.model.SoundEnable)
        {
            Model.model.settings_sound_button_image.color = Color.white;
        }
        else
        {
            Model.model.settings_sound_button_image.color = Color.grey;
        }
    }

    public void SettingLanguageSubmenuOn()
    {
        // This flag makes SettingsMenuOff return to the settings page instead of leaving to the
        // game.
        language_submenu_open = true;
        Model.model.settings_label_text.text = Model.model.tr_data[92];
        Model.model.settings_version_go.SetActive(false);
        //
        for (int i = 0; i < 4; i++)
        {
            Model.model.settings_buttons_go[i].SetActive(false);
            Model.model.settings_desc_texts_go[i].SetActive(false);
        }
        for (int i = 0; i < 2; i++)
        {
            Model.model.settings_language_buttons_go[i].SetActive(true);
            Model.model.settings_language_texts_go[i].SetActive(true);
        }
    }

    /// <summary>
    /// Reapplies translations for the new id, then clears the submenu flag before re-entering
    /// settings, so a later back press leaves to the game.
    /// </summary>
    public void SettingsLanguageSwitch(int id)
    {
        Model.model.LANGUAGE_ID = id;
        Model.model.TranslatingSupporting(id);
        language_submenu_open = false;
        StateMachine.state_machine.StateSwitch("settings");
        Button_Click();
    }

    public void SoundSwitcher()
    {
        // The tint follows the same rule as SettingButton: white while sound is on, grey while it
        // is off.
        if (Model.model.SoundEnable)
        {
            Model.model.SoundEnable = false;
            Model.model.settings_sound_button_image.color = Color.grey;
        }
        else
        {
            Model.model.SoundEnable = true;
            Model.model.settings_sound_button_image.color = Color.white;
        }
    }

    public void SettingsMenuOff()
    {
        // Acts as a two-level back action: from the language submenu it returns to settings,
        // otherwise it leaves to the game. The click sound plays in both cases.
        if (language_submenu_open)
        {
            language_submenu_open = false;
            StateMachine.state_machine.StateSwitch("settings");
        }
        else
        {
            StateMachine.state_machine.StateSwitch("game");
        }
        Button_Click();
    }

    public void RateAppButton()
    {
        Application.OpenURL("market://details?id=" + Application.identifier);
    }
    public void RemoveAdsIAP()
    {
    }

    /// <summary>
    /// Click sounds here and in the two helpers below play only while SoundEnable is true;
    /// Button_ClickTile uses soundId directly as an index into as_tile_click_audio.
    /// </summary>
    public void Button_Click()
    {
        if (Model.model.SoundEnable)
        {
            Model.model.as_button_click.Play();
        }
    }

    public void Button_ClickTile(int soundId)
    {
        if (Model.model.SoundEnable)
        {
            Model.model.as_tile_click_audio[soundId].Play();

        }
    }

    public void Chest_ClickTile()
    {
        if (Model.model.SoundEnable)
        {
            Model.model.as_chest_open_click.Play();
        }
    }

    #region Transmog Menu MO

    public void TransmogOpenWindowMO(int selected_object)
    {
        // The selected object is stored so that TransmogChangeMO, called from the menu opened
        // next, knows which object to change; this method must therefore run first.
        transmog_selected_object = selected_object;
        StateMachine.state_machine.StateSwitch("transmogmenumo");
    }
    /// <summary>
    /// change texture
    /// </summary>
    /// <param name="id"></param>
    public void TransmogChangeMO(int id)
    {
        // Only unlocked entries apply. The choice is stored per object and per current farm, the
        // object is respawned to show it, and the game state resumes. A locked id leaves
        // everything unchanged, including the open menu.
        if (Model.model.transmog_mo_isOpen[id] == true)
        {
            Model.model.transmog_mo_isActive[transmog_selected_object, current_farm] = true;
            Model.model.transmog_mo_id[transmog_selected_object, current_farm] = id;
            SpawnObjectTarget(transmog_selected_object);
            StateMachine.state_machine.StateSwitch("game");
        }
    }

    public void TransMogMOCheck() //visualise menu
    {
        // Goes through all 20 entries: unlocked ones are shown in white, and locked ones get a
        // grey tab and a black object image.
        for (int i = 0; i < 20; i++)
        {
            if (Model.model.transmog_mo_isOpen[i] == true)
            {
                Model.model.transmog_menu_mo_tabs_images[i].color = Color.white;
                Model.model.transmog_menu_mo_objects_images[i].color = Color.white;
            }
            else
            {
                Model.model.transmog_menu_mo_tabs_images[i].color = Color.gray;
                Model.model.transmog_menu_mo_objects_images[i].color = Color.black;
            }
        }
    }

    #endregion

    /// <summary>
    /// Pays the pending offline amounts once, then zeroes them so they cannot be paid twice, saves
    /// and returns to the game.
    /// </summary>
    public void OfflineRewardAcceptNoVideo()
    {
        Model.model.gold += offline_gold;
        Model.model.water += offline_water;
        offline_water = 0;
        offline_gold = 0;
        Model.model.ModelSaveSave();
        StateMachine.state_machine.StateSwitch("game");
    }

    public void OfflineRewardsAcceptWithVideo()
    {
        // Clearing ad_allowed before the video blocks another request until a callback sets it
        // back. If no ad is ready, or requests are blocked, an info text from tr_data[404] is
        // shown and the reward stays pending.
        if (AdvertIsLoaded() && ad_allowed)
        {
            ad_allowed = false;
            AdvertShowVideoAds("Offline");
        }
        else
        {
            switchOnInfoWindow(Model.model.tr_data[404]);
        }
    }

    #region UpdateTexts

    //offline
    public void Offline_ButtonsChangeName()
    {
        Model.model.offline_farm_label_text.text = Model.model.tr_data[110];
        Model.model.offline_farm_youget_text.text = Model.model.tr_data[111];
        Model.model.offline_farm_button_no_text.text = Model.model.tr_data[129];
        // The yes label is prefixed with a TextMeshPro sprite tag that takes image 4 from the
        // rewicons sprite asset.
        Model.model.offline_farm_button_yes_text.text = "<sprite=\"rewicons\" index=4> " + Model.model.tr_data[112];
    }

    #endregion


    #region Offline Rewards

    #region Check For Date

    /// <summary>
    /// Catches up the current farm's state for the time the player was away. It runs only when
    /// mo_count for that farm is at least 2; otherwise nothing is updated.
    /// </summary>
    private void CreateOfflineRewards()
    {
        if (Model.model.mo_count[current_farm] >= 2)
        {
            // The stored value must parse as a long. It is read back as a binary DateTime and
            // subtracted from UnbiasedTime.Instance.Now(), and a negative span is treated as zero.
            offline_date_binary = long.Parse(PlayerPrefsUtility.GetStringPlayerPrefFromKey("offlinefarm" + current_farm, string.Empty));
            offline_time_span = UnbiasedTime.Instance.Now() - System.DateTime.FromBinary(offline_date_binary);
            double secondsToCount = offline_time_span.TotalSeconds;
            if (secondsToCount < 0) secondsToCount = 0;
            fillBuffBar();
            // Rewards are offered only after more than 30 seconds away; shorter absences switch no
            // state here.
            if (secondsToCount > 30)
            {
                offline_gold = 0;
                offline_water = 0;
                // The standart_income_time factors cancel, so water works out to seconds / 60:
                // 3600 seconds away gives 60 water, as long as standart_income_time is not zero.
                offline_water = standart_income_time * secondsToCount / 30 / standart_income_time / 2;
                for (int i = 0; i < tiles_count; i++)
                {
                    // Gold is each tile's income on this farm divided by 5, times elapsed seconds
                    // over standart_income_time. For example, a tile sum of 500 becomes 100, and
                    // with 3600 seconds and a standart_income_time of 60 that gives 6000 gold.
                    offline_gold += (Model.model.united_income[i, current_farm] / 5d) * secondsToCount / standart_income_time;
                }
                // Small or NaN totals skip the offer and go straight to the game, and the amounts
                // are not paid.
                if (offline_gold < 100 || Double.IsNaN(offline_gold))
                {
                    StateMachine.state_machine.StateSwitch("game");
                }
                else
                {
                    Model.model.offline_farm_rewards_text.text = "<sprite=0> " + shortCurrencyFormat(offline_gold) + "\n<sprite=1> " + shortCurrencyFormat(offline_water);
                    StateMachine.state_machine.StateSwitch("offline");
                }
            }
            // The pump countdown runs only on farm 0. Once it reaches 1 or less it is marked
            // delivered, the mailbox indicator is shown and the timer is clamped to 0.
            if (Model.model.pm_time_remaining > 0 && current_farm == 0)
            {
                Model.model.pm_time_remaining -= (int)secondsToCount;
                if (Model.model.pm_time_remaining <= 1)
                {
                    Model.model.pm_isDelivered = true;
                    Model.model.mailbox_boxes_count_image_go.SetActive(true);

                    Model.model.pm_time_remaining = 0;
                }
            }

            for (int i = 0; i < 4; i++)
            {
                for (int i2 = 0; i2 < tiles_count; i2++)
                {
                    // Skill cooldowns advance only while the current farm is 0, and drop to 0 once
                    // the elapsed time covers them.
                    if (current_farm == 0)
                        if (Model.model.managers_skill_cd_timers[i2, i] <= (int)secondsToCount)
                        {
                            Model.model.managers_skill_cd_timers[i2, i] = 0;
                        }
                        else
                        {
                            Model.model.managers_skill_cd_timers[i2, i] -= (int)secondsToCount;
                        }
                    // For every farm, any cooldown below 1 or above manager_skill_cooldown is
                    // reset to 0.
                    if (Model.model.managers_skill_cd_timers[i2, i] < 1 ||
                        Model.model.managers_skill_cd_timers[i2, i] > manager_skill_cooldown)
                    {
                        Model.model.managers_skill_cd_timers[i2, i] = 0;
                    }
                    // A skill timer longer than the elapsed time is simply reduced. A timer that
                    // has run out becomes ready only if the elapsed time also covers a full
                    // cooldown after it: with a timer of 100 and a cooldown of 600, 800 seconds
                    // makes it ready, while 500 seconds leaves it unchanged here.
                    if (Model.model.managers_skill_timers[i2, i] <= secondsToCount)
                    {
                        if (Model.model.managers_skill_timers[i2, i] + manager_skill_cooldown <= (int)secondsToCount)
                        {
                            Model.model.managers_skill_timers[i2, i] = 0;
                            Model.model.managers_skill_isReady[i2, i] = true;
                        }
                        else
                        {
                        }
                    }
                    else
                    {
                        Model.model.managers_skill_timers[i2, i] -= (int)secondsToCount;
                    }

                    if (Model.model.managers_skill_timers[i2, i] < 1)
                    {
                        Model.model.managers_skill_timers[i2, i] = 0;
                    }

                    // Only bought buildings have their cooldown lowered, and it is not clamped
                    // here, so it can drop below zero.
                    if (Model.model.waui_building_isBuyed[i2, i])
                    {
                        Model.model.waui_building_cooldown[i2, i] -= (int)secondsToCount;
                    }
                }
                // Sun buff timers for all four farms count down only while the current farm is 0,
                // and stop at 0.
                if (current_farm == 0)
                {
                    Model.model.buff_sun_timer[i] -= (int)secondsToCount;
                    if (Model.model.buff_sun_timer[i] <= 0)
                    {

                        Model.model.buff_sun_timer[i] = 0;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Estimates the gold farm ix has earned since its stored timestamp, using the same formula as
    /// the offline reward, without paying anything out; it does overwrite the shared
    /// offline_date_binary field.
    /// </summary>
    private double CheckDateForIncome(int ix)
    {

        offline_date_binary = long.Parse(PlayerPrefsUtility.GetStringPlayerPrefFromKey("offlinefarm" + ix, string.Empty));
        TimeSpan timeToCheckOD = UnbiasedTime.Instance.Now() - System.DateTime.FromBinary(offline_date_binary);
        double tempAllIncomeForOffline = 0;
        double potencial = timeToCheckOD.TotalSeconds;
        if (potencial < 0) potencial = 0;
        for (int i = 0; i < tiles_count; i++)
        {
            tempAllIncomeForOffline += (Model.model.united_income[i, ix] / 5d) * potencial /
                                       standart_income_time;
        }

        return tempAllIncomeForOffline;
    }

    #endregion

    #endregion
}
