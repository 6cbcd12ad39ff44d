using UnityEngine;
using UnityEngine.UI;
using System;
using TMPro;

public partial class Controller : MonoBehaviour
{
    public static Controller controller;

    public int current_farm;

    private GameObject gameobject;

    float second;
    int i;
    int waui_i;
    int waui_j;
    int mo_i;
    int j;
    int reward_i;
    int n;

    public Camera cam;

    public double IncomeModifier;
    public int booster_modifier;

    private bool ui_info_window_isActive;
    private int ui_info_window_releaser_iter;
    private int selected_manager_place;
    private int selected_item_id;
    private int second_time;
    private bool data_loaded;
    private int time_minutes;
    private int farm_i;
    private int tile_i;
    private int farm;
    private int time_seconds;

    public bool rewarding;

    private bool language_submenu_open;
    private int time_hours;
    private int time_days;
    private int buffbar_sun_modifier;
    private double chest_gold_reward;
    private int buffbar_timer;

    public int selected_manager_for_delete;

    private int buffbar_boost_modifier;
    private TimeSpan time_span_a;
    private TimeSpan time_span_b;
    private int buffbar_i;
    private int transmog_selected_object;
    private int post_roll;
    private int chest_roll;
    private int boost_i;
    private TimeSpan offline_time_span;

    private const int timer_period_a = 10;
    private const int timer_period_b = 30;

    private double offline_gold;
    private double offline_water;
    private bool timerStarted;
    private long offline_date_binary;
    private bool ad_allowed;

    public const int tiles_count = 12;
    public const float standart_income_time = 5f;
    public const int speedup_per_level = 10;
    public const float managers_common_modifier = 1f;
    public const float managers_rare_modifier = 1.3f;
    public const float managers_legendary_modifier = 2f;
    public const float managers_epic_modifier = 1.75f;
    public const float upgrade_percent = 0.15f;

    private const float modifier_level_a = 1f;
    private const float modifier_level_b = 1.1f;
    private const float modifier_level_c = 1.15f;
    private const int timer_period_c = 30;
    private const float well_income_period = 30f;
    private const double well_water_income = 10d;
    private const int percent_max = 100;
    private const int manager_skill_cooldown = 600;
    private const int min_value = 1;

    private float[] mo_timers = new float[tiles_count];
    private float[] mo_spawn_seconds = new float[tiles_count];

    private string[] income_suffixes = new string[]
    {
        "", "", "", "", "", "",
        "K", "K", "K", "M", "M", "M", "B", "B", "B", "T", "T", "T",
        "aa", "aa", "aa", "ab", "ab", "ab", "ac", "ac", "ac", "ad", "ad", "ad", "ae", "ae", "ae", "af", "af", "af", "ag", "ag", "ag",
        "ah", "ah", "ah", "ai", "ai", "ai", "aj", "aj", "aj", "ak", "ak", "ak", "al", "al", "al", "am", "am", "am", "an", "an", "an",
        "ao", "ao", "ao", "ap", "ap", "ap", "aq", "aq", "aq", "ar", "ar", "ar", "as", "as", "as", "at", "at", "at", "au", "au", "au",
        "av", "av", "av", "aw", "aw", "aw", "ax", "ax", "ax", "ay", "ay", "ay", "az", "az", "az",
        "ba", "ba", "ba", "bb", "bb", "bb", "bc", "bc", "bc", "bd", "bd", "bd", "be", "be", "be", "bf", "bf", "bf", "bg", "bg", "bg",
        "bh", "bh", "bh", "bi", "bi", "bi", "bj", "bj", "bj", "bk", "bk", "bk", "bl", "bl", "bl", "bm", "bm", "bm", "bn", "bn", "bn",
        "bo", "bo", "bo", "bp", "bp", "bp", "bq", "bq", "bq", "br", "br", "br", "bs", "bs", "bs", "bt", "bt", "bt", "bu", "bu", "bu",
        "bv", "bv", "bv", "bw", "bw", "bw", "bx", "bx", "bx", "by", "by", "by", "bz", "bz", "bz",
        "ca", "ca", "ca", "cb", "cb", "cb", "cc", "cc", "cc", "cd", "cd", "cd", "ce", "ce", "ce", "cf", "cf", "cf", "cg", "cg", "cg",
        "ch", "ch", "ch", "ci", "ci", "ci", "cj", "cj", "cj", "ck", "ck", "ck", "cl", "cl", "cl", "cm", "cm", "cm", "cn", "cn", "cn",
        "co", "co", "co", "cp", "cp", "cp", "cq", "cq", "cq", "cr", "cr", "cr", "cs", "cs", "cs", "ct", "ct", "ct", "cu", "cu", "cu",
        "cv", "cv", "cv", "cw", "cw", "cw", "cx", "cx", "cx", "cy", "cy", "cy", "cz", "cz", "cz",
        "da", "da", "da", "db", "db", "db", "dc", "dc", "dc", "dd", "dd", "dd", "de", "de", "de", "df", "df", "df", "dg", "dg", "dg",
        "dh", "dh", "dh", "di", "di", "di", "dj", "dj", "dj", "dk", "dk", "dk", "dl", "dl", "dl", "dm", "dm", "dm", "dn", "dn", "dn",
        "do", "do", "do", "dp", "dp", "dp", "dq", "dq", "dq", "dr", "dr", "dr", "ds", "ds", "ds", "dt", "dt", "dt", "du", "du", "du",
        "dv", "dv", "dv", "dw", "dw", "dw", "dx", "dx", "dx", "dy", "dy", "dy", "dz", "dz", "dz",
        "ea", "ea", "ea", "eb", "eb", "eb", "ec", "ec", "ec", "ed", "ed", "ed", "ee", "ee", "ee", "ef", "ef", "ef", "eg", "eg", "eg",
        "eh", "eh", "eh", "ei", "ei", "ei", "ej", "ej", "ej", "ek", "ek", "ek", "el", "el", "el", "em", "em", "em", "en", "en", "en",
        "eo", "eo", "eo", "ep", "ep", "ep", "eq", "eq", "eq", "er", "er", "er", "es", "es", "es", "et", "et", "et", "eu", "eu", "eu",
        "ev", "ev", "ev", "ew", "ew", "ew", "ex", "ex", "ex", "ey", "ey", "ey", "ez", "ez", "ez"
    };

    void Awake()
    {
        controller = this;
    }

    public void m_GameInit()
    {
        m_FirstSpawn();
        m_InitFarm();
        GameCalculation();
        m_MO_Spawn();
        AssignManagersToTheirObjects();
        Graphics();
        MailboxUpdate();
        m_GUIUpdate();
        Graphics();

        Model.model.df_lgc.AwakeLayoutController();
        Model.model.dm_lgc.AwakeLayoutController();
        Model.model.upg_lgc.AwakeLayoutController();
        Model.model.post_csvc.SetSettings();

        Model.model.upgrades_canvas.SetActive(false);
        Model.model.dm_main_go.SetActive(false);

        StateMachine.state_machine.StateSwitch("game");
        CreateOfflineRewards();

        AllThingsPositions();
        m_InitAds();
        fillBuffBar();
        m_PostPopup();
        second_time = 10;
        timerStarted = true;
        data_loaded = true;

        Purchaser.OnPurchaseConsumable += DonateAddProduct;
        Purchaser.Instance.m_LoadBoostsInAnotherVer();
    }

    void Update()
    {
        for (mo_i = 0; mo_i < Model.model.Tiles_All_Count; mo_i++)
        {

            if (Model.model.mo_spawn_positions[mo_i, current_farm])
            {
                if (!Model.model.managers_isActive[mo_i, current_farm])
                {
                    if (Model.model.mo_gold_collected[mo_i, current_farm] <= 0)
                    {
                        if (mo_timers[mo_i] <= mo_spawn_seconds[mo_i])
                        {
                            Model.model.moview_progress_bar[mo_i].fillAmount = mo_timers[mo_i] / mo_spawn_seconds[mo_i];
                            mo_timers[mo_i] += UnityEngine.Time.deltaTime;

                        }
                        else
                        {
                            mo_timers[mo_i] = 0;
                            Model.model.mo_gold_collected[mo_i, current_farm] += Model.model.united_income[mo_i, current_farm];
                            fillReceivedGoldText(mo_i);
                            switchOnGoldText(mo_i, true);
                        }
                    }
                    else
                    {
                        Model.model.moview_progress_bar[mo_i].fillAmount = 1f;
                    }

                }
                else
                {
                    if (mo_timers[mo_i] <= mo_spawn_seconds[mo_i])
                    {
                        Model.model.moview_progress_bar[mo_i].fillAmount = mo_timers[mo_i] / mo_spawn_seconds[mo_i];
                        mo_timers[mo_i] += UnityEngine.Time.deltaTime;

                    }
                    else
                    {
                        mo_timers[mo_i] = 0;
                        Model.model.mo_gold_collected[mo_i, current_farm] += Model.model.united_income[mo_i, current_farm];
                        fillReceivedGoldText(mo_i);
                        switchOnGoldText(mo_i, true);
                    }
                }
            }
        }




        if (second >= 1f)
        {
            second = 0f;

            if (second_time <= 0)
            {
                if(!Model.model.boostersinfo_prices_loaded)
                {
                    Purchaser.Instance.m_LoadBoostsInAnotherVer();
                }
                m_PostPopup();
                Model.model.ModelSaveSave();

                second_time = 10;
                data_loaded = true;

            }
            else
            {
                second_time--;
            }
            MailboxUpdate();
            Graphics();

            for (farm_i = 0; farm_i < Model.model.Farms_Count; farm_i++)
            {
                for (tile_i = 0; tile_i < Model.model.Tiles_All_Count; tile_i++)
                {
                    if (farm_i == current_farm)
                    {
                        if (Model.model.managers_isActive[tile_i, farm_i] && Model.model.mo_spawn_positions[tile_i, farm_i])
                        {
                            if (Model.model.managers_skill_timers[tile_i, farm_i] > 1 && Model.model.managers_skill_isActive[tile_i, farm_i])
                            {
                                Model.model.managers_skill_isReady[tile_i, farm_i] = false;
                                Model.model.managers_skill_timers[tile_i, farm_i]--;
                                ChangeUIStateSkillTimer(tile_i, "Active");
                            }
                            else if (Model.model.managers_skill_isActive[tile_i, farm_i] && Model.model.managers_skill_cd_timers[tile_i, farm_i] <= 1)
                            {
                                Model.model.managers_skill_isReady[tile_i, farm_i] = false;
                                Model.model.managers_skill_isActive[tile_i, farm_i] = false;
                                Model.model.managers_skill_cd_timers[tile_i, farm_i] = manager_skill_cooldown;
                            }

                            if (Model.model.managers_skill_cd_timers[tile_i, farm_i] > 1)
                            {
                                Model.model.managers_skill_isReady[tile_i, farm_i] = false;
                                Model.model.managers_skill_isActive[tile_i, farm_i] = false;
                                Model.model.managers_skill_cd_timers[tile_i, farm_i]--;
                                ChangeUIStateSkillTimer(tile_i, "CD");
                            }
                            else if (!Model.model.managers_skill_isActive[tile_i, farm_i] && !Model.model.managers_skill_isReady[tile_i, farm_i])
                            {
                                Model.model.managers_skill_isActive[tile_i, farm_i] = false;
                                Model.model.managers_skill_isReady[tile_i, farm_i] = true;
                                ChangeUIStateSkillTimer(tile_i, "Ready");
                                GameCalculation();
                            }
                        }
                        else if (Model.model.mo_spawn_positions[tile_i, farm_i] && !Model.model.managers_isActive[tile_i, farm_i])
                        {
                            if (Model.model.managers_skill_cd_timers[tile_i, farm_i] > 1)
                            {
                                Model.model.managers_skill_isReady[tile_i, farm_i] = false;
                                Model.model.managers_skill_isActive[tile_i, farm_i] = false;
                                Model.model.managers_skill_cd_timers[tile_i, farm_i]--;
                                ChangeUIStateSkillTimer(tile_i, "CD");
                            }
                            else
                            {
                                ChangeUIStateSkillTimer(tile_i, "Nothing");
                            }
                        }
                    }
                    else //managers without group info
                    {
                        if (Model.model.managers_skill_timers[tile_i, farm_i] > 1 && Model.model.managers_skill_isActive[tile_i, farm_i])
                        {
                            Model.model.managers_skill_isReady[tile_i, farm_i] = false;
                            Model.model.managers_skill_timers[tile_i, farm_i]--;
                        }
                        else if (Model.model.managers_skill_isActive[tile_i, farm_i])
                        {
                            Model.model.managers_skill_isReady[tile_i, farm_i] = false;
                            Model.model.managers_skill_isActive[tile_i, farm_i] = false;
                            Model.model.managers_skill_cd_timers[tile_i, farm_i] = manager_skill_cooldown;
                        }

                        if (!Model.model.managers_skill_isActive[tile_i, farm_i] && Model.model.managers_skill_cd_timers[tile_i, farm_i] > 1)
                        {
                            Model.model.managers_skill_isReady[tile_i, farm_i] = false;
                            Model.model.managers_skill_cd_timers[tile_i, farm_i]--;
                        }
                        else if (!Model.model.managers_skill_isActive[tile_i, farm_i] && !Model.model.managers_skill_isReady[tile_i, farm_i])
                        {
                            Model.model.managers_skill_isActive[tile_i, farm_i] = false;
                            Model.model.managers_skill_isReady[tile_i, farm_i] = true;
                            GameCalculation();
                        }
                    }


                }
            }

            for (farm = 0; farm < Model.model.Farms_Count; farm++)
            {
                if (Model.model.wm_farm_isBuyed[farm])
                {
                    if (Model.model.well_income_time[farm] <= well_income_period)
                    {
                        Model.model.well_income_time[farm] += 1;
                        if (farm == current_farm)
                        {
                            Model.model.wellgui_bar_image.fillAmount = Model.model.well_income_time[farm] / well_income_period;
                        }
                    }
                    else
                    {
                        Model.model.well_water_collected[farm] += well_water_income;
                        Model.model.well_income_time[farm] = 0f;
                        if (farm == current_farm)
                        {
                            Model.model.wellgui_text.text = "<sprite=1> " + shortCurrencyFormat(Model.model.well_water_collected[farm]);
                            Model.model.wellgui_bar_image.fillAmount = 0f;
                            Model.model.wellgui_text_go.SetActive(true);
                        }
                    }
                }
            }

            for (farm = 0; farm < Model.model.Farms_Count; farm++)
            {
                if (Model.model.buff_sun_timer[farm] > 0)
                {
                    Model.model.buff_sun_timer[farm] -= 1;
                    Model.model.buff_sun_isActive[farm] = true;
                }
                else if (Model.model.buff_sun_isActive[farm])
                {
                    Model.model.buff_sun_isActive[farm] = false;
                    GameCalculation();
                }
            }


            if (ui_info_window_releaser_iter > 0)
            {
                ui_info_window_releaser_iter--;
            }
            else
            {
                ui_info_window_isActive = false;
                Model.model.ui_info_window_go.SetActive(false);
            }

            for (boost_i = 0; boost_i < 5; boost_i++)
            {
                if (Model.model.boost_timers[boost_i] > 0)
                {
                    Model.model.boost_timers[boost_i]--;
                    Model.model.boost_isActive[boost_i] = true;
                }
                else if (Model.model.boost_isActive[boost_i])
                {
                    Model.model.boost_isActive[boost_i] = false;
                    GameCalculation();
                }
            }

            if (StateMachine.state_machine.game_state)
            {
                m_GUIUpdate();
            }
            if (StateMachine.state_machine.buff_list_state)
            {
                m_BoosterInfoUpdate();
            }
            if (StateMachine.state_machine.speed_upgrade_state)
            {
                fillSPUI_tabList();
            }
            if (StateMachine.state_machine.water_upgrade_state)
            {
                UpdateWaterUpgradesUI();
            }

            waui_i = 0;
            while (waui_i < tiles_count)
            {
                waui_j = 0;
                while (waui_j < 4)
                {
                    if (Model.model.waui_building_isBuyed[waui_i, waui_j])
                    {
                        if (Model.model.waui_building_cooldown[waui_i, waui_j] >= 1f)
                        {
                            Model.model.waui_building_cooldown[waui_i, waui_j]--;
                        }
                        else
                        {
                            Model.model.mo_objects_level[waui_i, waui_j] += 1;

                            Model.model.gold += Model.model.mo_speed_upgrade_accumulated_funds[waui_i, waui_j];
                            Model.model.mo_speed_level[waui_i, waui_j] = 0;
                            Model.model.mo_speed_upgrade_accumulated_funds[waui_i, waui_j] = 0;
                            Model.model.waui_building_isBuyed[waui_i, waui_j] = false;
                        }
                    }
                    waui_j++;
                }
                waui_i++;
            }

            if  (StateMachine.state_machine.post_menu_state) {
                PostDeliveryTimerPost();
            }

            if (Model.model.pm_time_remaining > 0)
            {
                Model.model.pm_time_remaining--;
                Model.model.mailbox_boxes_count_image_go.SetActive(false);

                if (Model.model.pm_time_remaining <= 1)
                {
                    Model.model.pm_isDeliveredM = true;
                    PostDeliveryInit();
                }
            }
            else
            {
                if (!Model.model.pm_isDeliveredM && Model.model.mo_spawn_positions[2,0])
                {
                    Model.model.mailbox_boxes_count_image_go.SetActive(true);
                }
            }

        }
        else
        {
            second += UnityEngine.Time.deltaTime;
        }

    }

    void OnApplicationQuit()
    {
        Model.model.ModelSaveSave();
    }

    void OnApplicationPause(bool pause)
    {
        if (pause)
        {
            Model.model.ModelSaveSave();
        }
        else
        {
            if (timerStarted)
            {
                CreateOfflineRewards();
            }

        }
    }

    public void m_FirstSpawn()
    {
        for (i = 0; i < tiles_count; i++)
        {
            for (j = 0; j < 4; j++)
            {
                if (i == Model.model.mo_posID[i, j] && Model.model.mo_count[j] > 0)
                {
                    Model.model.mo_spawn_positions[i, j] = true;
                }
            }
        }
    }

    public void m_InitFarm()
    {
        Model.model.wm_main_fon_spriterenderer.sprite = Model.model.wm_main_fon[current_farm];
    }

    public void m_GUIUpdate()
    {
        GameCalculation();
        updateCurrencyInformaion();
        fillBuffBar();
    }

    public void m_InitAds()
    {
        ad_allowed = true;
    }

    public void m_MO_Spawn()
    {
        for (i = 0; i < Model.model.Tiles_All_Count; i++)
        {

            if (i == Model.model.mo_posID[i, current_farm] && Model.model.mo_count[current_farm] > 0)
            {
                if (Model.model.transmog_mo_isActive[i, current_farm])
                {
                    gameobject = Instantiate(Model.model.mobjects_prefabs[Model.model.transmog_mo_id[i, current_farm]], Model.model.tiles_objects_positions[i], Quaternion.identity);
                    Model.model.moview_particles_renders[i].material = Model.model.moview_particles_materials[Model.model.transmog_mo_id[i, current_farm]];
                }
                else
                {
                    gameobject = Instantiate(Model.model.mobjects_prefabs[Model.model.mo_objects_level[i, current_farm]], Model.model.tiles_objects_positions[i], Quaternion.identity);
                    Model.model.moview_particles_renders[i].material = Model.model.moview_particles_materials[Model.model.mo_objects_level[i, current_farm]];
                }
                gameobject.GetComponent<SpriteRenderer>().sortingOrder = Model.model.tiles_order_levels[i];
                gameobject.GetComponent<MOView>().id = i;
                Model.model.mo_main_go[i] = gameobject;

                Model.model.mo_spawn_positions[i, current_farm] = true;
            }
        }

        for (i = 0; i < Model.model.Tiles_All_Count; i++)
        {
                if (!Model.model.mo_spawn_positions[i, current_farm])
                {
                    gameobject = Instantiate(Model.model.tiles_prefabs[i], Model.model.tiles_objects_positions[i], Quaternion.identity);
                    Model.model.tiles_spr_renders[i] = gameobject.GetComponent<SpriteRenderer>();
                    Model.model.tiles_spr_renders[i].sortingOrder = Model.model.tiles_order_levels[i];
                    gameobject.GetComponent<TileView>().id = i;
                    Model.model.mo_main_go[i] = gameobject;
                }
        }
    }

}
