/*
 * Drives the manager menu and the water-upgrade tabs for the farm in current_farm, reading and
 * writing shared state on Model.model, where most grids are indexed [place, farm]. Every manager
 * lives in Model.model.managers; those whose id_object is 999 count as unemployed and are copied
 * into manmenu_unsel_manmodels by SortManagersList, which ManagerMenuWindowReload runs before
 * drawing up to five tabs. SelectManager and UnselectManager move a ManagerModel between that list
 * and the managers_in_objects grid, then call GameCalculation and refresh the panels. Skill flags
 * are rebuilt from timers by SetManagerOneFarmSkills and drawn by ChangeUIStateSkillTimer. Water
 * upgrades start a cooldown once gold covers the next level's cost, and water can be spent to cut
 * that cooldown in chunks of at most 30*60.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using TMPro;
using UnityEngine.UI;

public partial class Controller : MonoBehaviour
{
    #region Manager_UI_Code
    /// <summary>
    /// Fills the selected-manager panel for placement idx on current_farm: the labels are always
    /// rewritten, then the panel is filled from the manager in that slot or cleared when the slot
    /// is null.
    /// </summary>
    public void ManagerMenuFill(int idx) // 31-09
    {
        // Изменение текстов // MODEL
        Model.model.manmenu_main_text.text = Model.model.tr_data[149];
        // The labels are re-read from tr_data on every call, so they always show whatever tr_data
        // holds at that moment.
        Model.model.manmenu_selected_label_text.text = Model.model.tr_data[143];
        Model.model.manmenu_unsel_label_text.text = Model.model.tr_data[144];
        Model.model.manmenu_selected_passive_label_text.text = Model.model.tr_data[140];
        Model.model.manmenu_selected_active_label_text.text = Model.model.tr_data[141];
        Model.model.manmenu_selected_levelup_text.text = Model.model.tr_data[142];
        Model.model.manmenu_hire_button_text.text = Model.model.tr_data[146];

        // Both passive bonus lines show level × GetComplexityFloat(type_id) × 10 as a percent; for
        // example, level 3 with a modifier of 0.5 shows "+15%".
        if (Model.model.managers_in_objects[idx, current_farm] != null)
        { // Если менеджер есть на объекте, то делаем действия в окне
            // Показать GO
            Model.model.manmenu_selected_main_go.SetActive(true);

            // Заполнить поля
            // Вывести уровень менеджера
            Model.model.manmenu_selected_level_text.text = Model.model.tr_data[137]
            + Model.model.managers_in_objects[idx, current_farm].level;

            // Вывести сложность  менеджера и изменить цвет
            Model.model.manmenu_selected_rarity_text.text = GetComplexityString(Model.model.managers_in_objects[idx, current_farm].type_id);
            // The rarity text, its colour and the icon background all come from type_id, so grade
            // 0 to 3 sets all three consistently.
            Model.model.manmenu_selected_rarity_text.color = GetComplexityColor(Model.model.managers_in_objects[idx, current_farm].type_id);

            // Вывести спрайт менеджера
            Model.model.manmenu_selected_manager_icon_image.enabled = true;
            // icon_id indexes manui_managers_sprites directly; RandomizeFabric creates icons 0 to
            // 8, so the sprite array must hold at least that many entries.
            Model.model.manmenu_selected_manager_icon_image.sprite = Model.model.manui_managers_sprites[Model.model.managers_in_objects[idx, current_farm].icon_id];

            // Вывести цвет на фон иконки менеджера
            Model.model.manmenu_selected_manager_back_of_icon_image.color = GetComplexityColor(Model.model.managers_in_objects[idx, current_farm].type_id);

            // Выодится бонус от прокачка золота
            Model.model.manmenu_selected_passive_effect1_text.text = Model.model.tr_data[138]
            + ": +" + ((float)Model.model.managers_in_objects[idx, current_farm].level * GetComplexityFloat(Model.model.managers_in_objects[idx, current_farm].type_id) * 10f) + "%";

            // Выодится бонус от прокачка воды
            Model.model.manmenu_selected_passive_effect2_text.text = Model.model.tr_data[139] 
            + ": +" + ((float)Model.model.managers_in_objects[idx, current_farm].level * GetComplexityFloat(Model.model.managers_in_objects[idx, current_farm].type_id) * 10f) + "%";

            // Выводится информация об активном навыке
            Model.model.manmenu_selected_active_effect_text.text = GetActiveInformationString(Model.model.managers_in_objects[idx, current_farm].type_id, Model.model.managers_in_objects[idx, current_farm].skill_id);

            // Выводится информация о мощности прокачка
            Model.model.manmenu_selected_levelup_button_cost_text.text = (ManagerLevelUpPrice().ToString() + " " + Model.model.tr_data[148]);

            // Локализация на кнопку "Уволить"
            Model.model.mamenu_selected_unhire_button_text.text = Model.model.tr_data[145];
        }

        else if (Model.model.managers_in_objects[idx, current_farm] == null)
        { // Иначе закрепляем спрайт фона, скрываем иконку, убираем эффекты, отключаем ГО с уровнем, постфикс, текст с информацией о доп навыке

            // Скрыть GO
            Model.model.manmenu_selected_main_go.SetActive(false);

            // Убираем информацию об активном навыке
            Model.model.manmenu_selected_active_effect_text.text = string.Empty;
            
            // Убираем сложность менеджера
            Model.model.manmenu_selected_rarity_text.text = string.Empty;

            // Вывести пусто
            Model.model.manmenu_selected_manager_icon_image.sprite = null;
            // Clearing the sprite and disabling the Image together leave an empty slot blank, and
            // the background falls back to the grade 0 grey.
            Model.model.manmenu_selected_manager_icon_image.enabled = false;

            // Вывести цвет на фон иконки менеджера
            Model.model.manmenu_selected_manager_back_of_icon_image.color = GetComplexityColor(0);
            
            // Убираем пассивный эффект прокачки золота
            Model.model.manmenu_selected_passive_effect1_text.text = string.Empty;
            
            // Убираем пассивный эффект прокачки воды
            Model.model.manmenu_selected_passive_effect2_text.text = string.Empty;
            
        }
    }

    /// <summary>
    /// Rebuilds the unemployed list and then shows one tab for each of the first five entries. For
    /// example, with 3 unemployed, tabs 0 to 2 are filled and tabs 3 and 4 are hidden; any entries
    /// past the fifth get no tab here.
    /// </summary>
    public void ManagerMenuWindowReload() // 22-08 --- 00.00
    {
        SortManagersList();
        // "<sprite=0>" is a TextMeshPro inline sprite tag placed in front of the shortened hire
        // price.
        Model.model.manmenu_hire_cost_text.text = "<sprite=0> " + shortCurrencyFormat(Manager_Price());

        for (int i = 0; i < 5; i++)
        {
            if (i < Model.model.managers_unemployed)
            {
                // The tab slot and the list index are the same here, so tab i always shows
                // manmenu_unsel_manmodels[i].
                ManagerMenuOpenWindow_FillUnselTabs(i, i); // Заполняем Таб
            }
            else
            {
                Model.model.manmenu_unsel_tabs_go[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// id_go selects the tab UI element and id_man_m is a position in manmenu_unsel_manmodels; the
    /// two are kept separate so a tab could show any list entry.
    /// </summary>
    public void ManagerMenuOpenWindow_FillUnselTabs(int id_go, int id_man_m) // 22-08 --- 00.00
    {
        Model.model.manmenu_unsel_tab_level_text[id_go].text = Model.model.tr_data[137] + Model.model.manmenu_unsel_manmodels[id_man_m].level;

        // These views store list positions, not references. Any later Clear, Add or RemoveAt on
        // manmenu_unsel_manmodels shifts what they point to until the tabs are filled again.
        Model.model.manmenu_unsel_tab_button_view[id_go].man_id = id_man_m;
        Model.model.manmenu_delete_button_view[id_go].id = id_man_m;

        Model.model.manmenu_unsel_tab_skill_label_text[id_go].text = Model.model.tr_data[141];
        Model.model.manmenu_unsel_tab_select_button_text[id_go].text = Model.model.tr_data[147];
        Model.model.manmenu_unsel_tab_skull_description_text[id_go].text = GetActiveInformationString(Model.model.manmenu_unsel_manmodels[id_man_m].type_id, Model.model.manmenu_unsel_manmodels[id_man_m].skill_id);
        Model.model.manmenu_unsel_tab_back_image[id_go].color = GetComplexityColor(Model.model.manmenu_unsel_manmodels[id_man_m].type_id);
        Model.model.manmenu_unsel_tab_manager_image[id_go].sprite = Model.model.manui_managers_sprites[Model.model.manmenu_unsel_manmodels[id_man_m].icon_id];

        Model.model.manmenu_unsel_tabs_go[id_go].SetActive(true);
    }

    /// <summary>
    /// Rebuilds the unemployed list from scratch, so afterwards managers_unemployed equals the
    /// list's Count and the order follows Model.model.managers.
    /// </summary>
    public void SortManagersList()
    {
        Model.model.manmenu_unsel_manmodels.Clear();
        Model.model.managers_unemployed = 0;

        for (int i = 0; i < Model.model.managers.Count; i++)
        {
            // 999 is the id_object value that marks a manager with no placement; SelectManager and
            // UnselectManager write and clear it.
            if (Model.model.managers[i].id_object == 999)
            {
                Model.model.manmenu_unsel_manmodels.Add(Model.model.managers[i]);
                Model.model.managers_unemployed++;
            }
        }
    }

    /// <summary>
    /// Replaces the manager pool with 46 new managers with ids 0 to 45. Random.Range with int
    /// bounds excludes the upper bound, so types fall in 0 to 3 and icons in 0 to 8.
    /// </summary>
    public void RandomizeFabric()
    {
        Model.model.managers.Clear();
        for (int i = 0; i < 46; i++)
        {
            // managers_count is incremented here but not reset when the list is cleared, so it
            // adds 46 to whatever value it already had.
            Model.model.managers_count++;
            int type = UnityEngine.Random.Range(0, 4);
            int icon = UnityEngine.Random.Range(0, 9);
            Model.model.managers.Add(new ManagerModel(i, type, 0, 999, 999, icon));
        }
    }


    // Manager funcs
    public void UnselectManager()
    {
        // Does anything only when the selected slot on current_farm is active. An active skill is
        // cancelled first and its slot goes straight into a full manager_skill_cooldown, drawn
        // red.
        if (Model.model.managers_isActive[selected_manager_place, current_farm])
        {
            if (Model.model.managers_skill_isActive[selected_manager_place, current_farm])
            {
                Model.model.managers_skill_isActive[selected_manager_place, current_farm] = false;
                Model.model.managers_skill_timers[selected_manager_place, current_farm] = 0;
                Model.model.managers_skill_cd_timers[selected_manager_place, current_farm] = manager_skill_cooldown;
                Model.model.moview_manager_skilltimer_text[selected_manager_place].color = Model.model.moview_red_color;
                Model.model.moview_manager_skillbackload_image[selected_manager_place].color = Model.model.moview_red_color;
            }

            // The model is edited before the slot is set to null, because the grid cell holds the
            // only reference used here.
            Model.model.managers_in_objects[selected_manager_place, current_farm].id_object = 999;
            Model.model.managers_in_objects[selected_manager_place, current_farm].id_farm = 999;
            Model.model.manmenu_unsel_manmodels.Add(Model.model.managers_in_objects[selected_manager_place, current_farm]);
            Model.model.managers_unemployed++;
            Model.model.managers_in_objects[selected_manager_place, current_farm] = null;
            Model.model.managers_isActive[selected_manager_place, current_farm] = false;
            // GameCalculation runs after the slot is emptied so the removed manager's bonuses are
            // no longer counted. ManagerMenuWindowReload then rebuilds manmenu_unsel_manmodels and
            // managers_unemployed from the id_object values, replacing the Add and ++ done above.
            GameCalculation();
            ManagerMenuFill(selected_manager_place);
            Model.model.manmenu_unsel_smart_scroll.InitContentSize();
            ManagerMenuWindowReload();
            ManagersMenu();
        }
    }

    /// <summary>
    /// decrement_id is a position in manmenu_unsel_manmodels. An empty slot simply takes that
    /// manager; an occupied slot swaps, and the old manager is marked 999 and appended to the list.
    /// </summary>
    public void SelectManager(int decrement_id)
    {
        if (Model.model.managers_in_objects[selected_manager_place, current_farm] == null)
        {
            Model.model.managers_in_objects[selected_manager_place, current_farm] = Model.model.manmenu_unsel_manmodels[decrement_id];
            Model.model.manmenu_unsel_manmodels.RemoveAt(decrement_id);
            Model.model.managers_in_objects[selected_manager_place, current_farm].id_object = selected_manager_place;
            Model.model.managers_in_objects[selected_manager_place, current_farm].id_farm = current_farm;
            Model.model.managers_unemployed--;
            Model.model.managers_isActive[selected_manager_place, current_farm] = true;
            GameCalculation();
            ManagerMenuFill(selected_manager_place);
            Model.model.manmenu_unsel_smart_scroll.InitContentSize();
            ManagerMenuWindowReload();
            ManagersMenu();
        }
        else
        {
            // The outgoing manager is held in a local so it can still be re-listed after its slot
            // is overwritten.
            ManagerModel mmodel_t = Model.model.managers_in_objects[selected_manager_place, current_farm];
            mmodel_t.id_object = 999;
            mmodel_t.id_farm = 999;
            Model.model.managers_in_objects[selected_manager_place, current_farm] = Model.model.manmenu_unsel_manmodels[decrement_id];
            Model.model.manmenu_unsel_manmodels.RemoveAt(decrement_id);
            Model.model.managers_in_objects[selected_manager_place, current_farm].id_object = selected_manager_place;
            Model.model.managers_in_objects[selected_manager_place, current_farm].id_farm = current_farm;
            Model.model.managers_unemployed--;
            Model.model.managers_isActive[selected_manager_place, current_farm] = true;
            // The outgoing manager is appended only after RemoveAt(decrement_id), so that removal
            // is not shifted by the extra entry.
            Model.model.manmenu_unsel_manmodels.Add(mmodel_t);
            GameCalculation();
            ManagerMenuFill(selected_manager_place);
            Model.model.manmenu_unsel_smart_scroll.InitContentSize();
            ManagerMenuWindowReload();
            ManagersMenu();
        }

        // The ready flag belongs to the slot, not the manager, so a newly placed manager in a
        // ready slot gets the ready icon for its own skill_id.
        if (Model.model.managers_skill_isReady[selected_manager_place, current_farm])
        {
            ChangeUIStateSkillTimer(selected_manager_place, "Ready");
        }
    }

    /// <summary>
    /// Makes the UI buttons interactable and hands control to the state machine's "manager" state.
    /// </summary>
    public void ManagerMenuOpen_Btn()
    {
        switchOnUIButtonInteractable(true);
        StateMachine.state_machine.StateSwitch("manager");
    }

    // Get things
    private string GetComplexityString(int complexity_id)
    {
        // Maps grades 0 to 3 onto tr_data entries 158 to 161; any other id shows "-".
        switch (complexity_id)
        {
            case 0:
                return Model.model.tr_data[158];

            case 1:
                return Model.model.tr_data[159];

            case 2:
                return Model.model.tr_data[160];

            case 3:
                return Model.model.tr_data[161];

            default:
                return "-";
        }
    }

    private float GetComplexityFloat(int complexity_id)
    {
        // Gives the per-grade multiplier used by the passive bonus text; an unknown grade gets 1f,
        // a neutral factor.
        switch (complexity_id)
        {
            case 0:
                return managers_common_modifier;

            case 1:
                return managers_rare_modifier;

            case 2:
                return managers_epic_modifier;

            case 3:
                return managers_legendary_modifier;

            default:
                return 1f;
        }
    }

    private Color GetComplexityColor(int complexity_id)
    {
        // Grade 0 and any unknown grade are grey, 1 is a blue, 2 a violet and 3 magenta; each
        // Color32 converts implicitly to Color on return.
        switch (complexity_id)
        {
            case 0:
                return Color.grey;
                

            case 1:
                return new Color32(43, 130, 217, 255);
                

            case 2:
                return new Color32(162, 107, 243, 255);
                

            case 3:
                return Color.magenta;
                
                

            default:
                return Color.grey;
        }
    }

    private string GetActiveInformationString(int complexity_id, int skill_id)
    {
        // Skill 0 uses mangui sprite index 0 with tr_data 150 plus the grade, and skill 1 uses
        // index 2 with tr_data 154 plus the grade; for example, grade 2 with skill 1 gives index 2
        // and tr_data[156]. Any other pair falls back to tr_data[150] with no sprite.
        if (complexity_id == 0 && skill_id == 0) return "<sprite=\"mangui\" index=0>" + Model.model.tr_data[150];
        else if (complexity_id == 0 && skill_id == 1) return "<sprite=\"mangui\" index=2>" + Model.model.tr_data[154];
        else if (complexity_id == 1 && skill_id == 0) return "<sprite=\"mangui\" index=0>" + Model.model.tr_data[151];
        else if (complexity_id == 1 && skill_id == 1) return "<sprite=\"mangui\" index=2>" + Model.model.tr_data[155];
        else if (complexity_id == 2 && skill_id == 0) return "<sprite=\"mangui\" index=0>" + Model.model.tr_data[152];
        else if (complexity_id == 2 && skill_id == 1) return "<sprite=\"mangui\" index=2>" + Model.model.tr_data[156];
        else if (complexity_id == 3 && skill_id == 0) return "<sprite=\"mangui\" index=0>" + Model.model.tr_data[153];
        else if (complexity_id == 3 && skill_id == 1) return "<sprite=\"mangui\" index=2>" + Model.model.tr_data[157];
        else return Model.model.tr_data[150];
    }

    /// <summary>
    /// Skill duration by grade: 180, 300, 600, and 900 for grade 3 or any other value.
    /// ChangeUIStateSkillTimer divides by it, so a grade 0 timer of 90 fills the bar to 0.5.
    /// </summary>
    private int GetSkillTimerSeconds(int complexity_id)
    {
        if (complexity_id == 0)
        {
            return 180;
        }
        else if (complexity_id == 1)
        {
            return 300;
        }
        else if (complexity_id == 2)
        {
            return 600;
        }
        else return 900;
    }

    /// <summary>
    /// Cooldown length by grade: 200, 300, 500, and 800 for grade 3 or any other value.
    /// </summary>
    private int GetSkillCDSeconds(int complexity_id)
    {
        if (complexity_id == 0)
        {
            return 200;
        }
        else if (complexity_id == 1)
        {
            return 300;
        }
        else if (complexity_id == 2)
        {
            return 500;
        }
        else return 800;
    }

    /// <summary>
    /// Toggles the delete dialog and the dark backdrop together, based on whether the dialog is
    /// currently active. The texts are refreshed only when it opens.
    /// </summary>
    public void ManagerDeleteWindowOpenAndClose()
    {
        if (Model.model.manmenu_delete_window_go.activeSelf)
        {
            Model.model.manmenu_delete_window_go.SetActive(false);
            Model.model.dark_back.SetActive(false);
        }
        else
        {
            Model.model.manmenu_delete_window_yes_button_text.text = Model.model.tr_data[174];
            Model.model.manmenu_delete_window_no_button_text.text = Model.model.tr_data[175];
            Model.model.manmenu_delete_window_label_text.text = Model.model.tr_data[177];
            Model.model.manmenu_delete_window_description_text.text = Model.model.tr_data[176];
            Model.model.manmenu_delete_window_go.SetActive(true);
            Model.model.dark_back.SetActive(true);
        }        
    }

    /// <summary>
    /// selected_manager_for_delete is a position in manmenu_unsel_manmodels and must be read before
    /// the reload below rebuilds that list.
    /// </summary>
    public void ManagerDeleteAccept()
    {
        Model.model.managers.Remove(Model.model.manmenu_unsel_manmodels[selected_manager_for_delete]);
        Model.model.managers_count--;
        Model.model.managers_unemployed--;
        Model.model.managers_buyed_count--;
        Model.model.manmenu_unsel_smart_scroll.InitContentSize();
        // The reload rebuilds the list from managers, so the removed manager's tab disappears. The
        // toggle call then closes the dialog, which is open at this point.
        ManagerMenuWindowReload();
        ManagerDeleteWindowOpenAndClose();
    }

    #endregion

    #region ManagersSkillsLoad
    /// <summary>
    /// Rebuilds the skill flags for every place and farm from the saved timers. The three checks
    /// run in order and later ones override earlier ones. Examples: timer 5, cooldown 0 and active
    /// gives active; cooldown 10 gives neither flag; an active slot with both values at or below 1
    /// gives ready. A timer of exactly 1 with cooldown 0 meets the first and third checks, so it
    /// ends as ready.
    /// </summary>
    public void SetManagerOneFarmSkills()
    {
        for (int i = 0; i < Model.model.Tiles_All_Count; i++)
        {
            for (int j = 0; j < Model.model.Farms_Count; j++)
            {
                if (Model.model.managers_skill_timers[i, j] >= 1 && Model.model.managers_isActive[i, j])
                {
                    Model.model.managers_skill_isActive[i, j] = true;
                    Model.model.managers_skill_isReady[i, j] = false;
                }

                if (Model.model.managers_skill_cd_timers[i, j] >= 1)
                {
                    Model.model.managers_skill_isReady[i, j] = false;
                    Model.model.managers_skill_isActive[i, j] = false;
                }

                if (Model.model.managers_isActive[i, j] && Model.model.managers_skill_cd_timers[i, j] <= 1 && Model.model.managers_skill_timers[i, j] <= 1)
                {
                    Model.model.managers_skill_isReady[i, j] = true;
                    Model.model.managers_skill_isActive[i, j] = false;
                    // Only slots on the farm currently shown have UI, so other farms get their
                    // flags set without any redraw.
                    if (j == current_farm)
                    {
                        ChangeUIStateSkillTimer(i, "Ready");
                    }

                }

            }
        }
    }

    /// <summary>
    /// Draws one slot's skill widget on current_farm for the "Active", "CD", "Ready" or "Nothing"
    /// state; any other string changes nothing. "Active" and "Ready" read managers_in_objects, so
    /// that slot must hold a manager.
    /// </summary>
    public void ChangeUIStateSkillTimer(int id_manager, string tab)
    {
        switch (tab)
        {
            case "Active":
                Model.model.moview_manager_skilltimer_text[id_manager].color = Color.white;
                Model.model.moview_manager_skillbackload_image[id_manager].color = Model.model.moview_green_color;
                Model.model.moview_manager_skilltimer_text[id_manager].text = normalizeTimeJewels(Model.model.managers_skill_timers[id_manager, current_farm]);
                // The fill is remaining time over full duration; for example, 150 left on a grade
                // 1 skill (300) draws half the bar.
                Model.model.moview_manager_skillbackload_image[id_manager].fillAmount = (float)Model.model.managers_skill_timers[id_manager, current_farm] / (float)GetSkillTimerSeconds(Model.model.managers_in_objects[id_manager, current_farm].type_id);
                Model.model.moview_manager_skill_go[id_manager].SetActive(false);
                Model.model.moview_manager_skillback_go[id_manager].SetActive(true);
                Model.model.moview_manager_skillbackload_go[id_manager].SetActive(true);
                Model.model.moview_manager_skillfrontofback_go[id_manager].SetActive(true);
                Model.model.moview_manager_skilltimer_go[id_manager].SetActive(true);
                break;

            case "CD":
                Model.model.moview_manager_skilltimer_text[id_manager].color = Model.model.moview_red_color;
                Model.model.moview_manager_skillbackload_image[id_manager].color = Model.model.moview_red_color;
                Model.model.moview_manager_skilltimer_text[id_manager].text = normalizeTimeJewels(Model.model.managers_skill_cd_timers[id_manager, current_farm]);
                // The cooldown fill is measured against manager_skill_cooldown, the same value
                // UnselectManager writes into the timer.
                Model.model.moview_manager_skillbackload_image[id_manager].fillAmount = (float)Model.model.managers_skill_cd_timers[id_manager, current_farm] / (float)manager_skill_cooldown;
                Model.model.moview_manager_skill_go[id_manager].SetActive(false);
                Model.model.moview_manager_skillback_go[id_manager].SetActive(true);
                Model.model.moview_manager_skillbackload_go[id_manager].SetActive(true);
                Model.model.moview_manager_skillfrontofback_go[id_manager].SetActive(true);
                Model.model.moview_manager_skilltimer_go[id_manager].SetActive(true);
                break;

            case "Ready":
                Model.model.moview_manager_skill_image[id_manager].sprite = Model.model.manui_active_skills_sprites[Model.model.managers_in_objects[id_manager, current_farm].skill_id];
                Model.model.moview_manager_skill_go[id_manager].SetActive(true);
                Model.model.moview_manager_skillback_go[id_manager].SetActive(false);
                Model.model.moview_manager_skillbackload_go[id_manager].SetActive(false);
                Model.model.moview_manager_skillfrontofback_go[id_manager].SetActive(false);
                Model.model.moview_manager_skilltimer_go[id_manager].SetActive(false);
                break;

            case "Nothing":
                Model.model.moview_manager_skill_go[id_manager].SetActive(false);
                Model.model.moview_manager_skillback_go[id_manager].SetActive(false);
                Model.model.moview_manager_skillbackload_go[id_manager].SetActive(false);
                Model.model.moview_manager_skillfrontofback_go[id_manager].SetActive(false);
                Model.model.moview_manager_skilltimer_go[id_manager].SetActive(false);
                break;
        }
    }
    #endregion

    #region Water_Menu_Code
    /// <summary>
    /// Покупка апгрейда
    /// </summary>
    /// <param name="id">Номер апгрейда</param>
    public void BuyWaterUpgrade(int id)
    {
        // Proceeds only if level + 1 is below 30 and no upgrade is already in progress; otherwise
        // it does nothing. Tables are indexed by the next level, level + 1.
        if (Model.model.mo_objects_level[id, current_farm] + 1 < 30 && Model.model.waui_building_isBuyed[id, current_farm] == false)
        {
            if (Model.model.gold >= Model.model.mo_data_cost_per_level[Model.model.mo_objects_level[id, current_farm] + 1])
            {
                // This marks the upgrade as in progress and starts its cooldown from the next
                // level's entry. It changes neither gold nor mo_objects_level.
                Model.model.waui_building_isBuyed[id, current_farm] = true;
                Model.model.waui_building_cooldown[id, current_farm] = Model.model.mo_data_cd_per_level[Model.model.mo_objects_level[id, current_farm] + 1];
            }
            else
            {
                switchOnInfoWindow(Model.model.tr_data[115]);
            }
        }
    }

    // Функция отображения информации в строке показа на вывод информации
    public void UpdateWaterUpgradesUI()
    {
        // Refreshes the tab of every tile spawned on current_farm. A tile not yet bought shows its
        // next level and gold cost, greyed when unaffordable. A bought tile shows its remaining
        // cooldown and a water button priced like WaterUpgradeCDReduce.
        for (int i = 0; i < Model.model.Tiles_All_Count; i++)
        {
            if (Model.model.mo_spawn_positions[i, current_farm])
            {
                if (Model.model.waui_building_isBuyed[i, current_farm] == false)
                {
                    // The level is displayed one-based, so stored level 0 shows as "1".
                    Model.model.waui_tabs_object_level_text[i].text = (Model.model.mo_objects_level[i, current_farm] + 1) + string.Empty;

                    if (Model.model.mo_objects_level[i, current_farm] + 1 < 30)
                    {
                        Model.model.waui_tabs_description_text[i].text = Model.model.tr_data[250];
                        Model.model.waui_tabs_cost_text[i].text = shortCurrencyFormat(Model.model.mo_data_cost_per_level[Model.model.mo_objects_level[i, current_farm] + 1]) + string.Empty;
                    }
                    else
                    {
                        // At stored level 29 the next index would be 30, so the tile shows
                        // tr_data[253] with no cost instead of reading the cost table.
                        Model.model.waui_tabs_description_text[i].text = Model.model.tr_data[253];
                        Model.model.waui_tabs_cost_text[i].text = string.Empty;
                    }
                    

                    Model.model.waui_tabs_buttons_go[i].SetActive(false);
                    Model.model.waui_tabs_cost_texts_go[i].SetActive(true);
                    Model.model.waui_tabs_gold_images_go[i].SetActive(true);

                    if (Model.model.mo_objects_level[i, current_farm] + 1 < 30)
                    {
                        if (Model.model.gold >= Model.model.mo_data_cost_per_level[Model.model.mo_objects_level[i, current_farm] + 1])
                            Model.model.waui_tabs_images[i].color = Color.white;
                        else
                            Model.model.waui_tabs_images[i].color = Color.grey;
                    }
                }
                else
                {
                    Model.model.waui_tabs_object_level_text[i].text = (Model.model.mo_objects_level[i, current_farm] + 1) + string.Empty;
                    Model.model.waui_tabs_description_text[i].text = normalizeTimeNotation(Model.model.waui_building_cooldown[i, current_farm]);

                    // 30 * 60 = 1800 is the most water one press can spend. Below that, the button
                    // costs exactly the remaining cooldown; for example, 1000 left shows 1000,
                    // while 4000 left shows 1800.
                    if (Model.model.waui_building_cooldown[i, current_farm] < 30 * 60)
                    {
                        if (Model.model.water >= Model.model.waui_building_cooldown[i, current_farm])
                        {
                            Model.model.waui_tabs_button_images[i].color = Color.white;
                            Model.model.waui_tabs_button_text[i].text = Model.model.tr_data[251] + "\n<sprite=1> " + Model.model.waui_building_cooldown[i, current_farm];
                        }
                        else
                        {
                            Model.model.waui_tabs_button_images[i].color = Color.gray;
                            Model.model.waui_tabs_button_text[i].text = Model.model.tr_data[251] + "\n<sprite=1> " + Model.model.waui_building_cooldown[i, current_farm];
                        }
                    }
                    else
                    {
                        if (Model.model.water >= (30 * 60))
                        {
                            Model.model.waui_tabs_button_images[i].color = Color.white;
                            Model.model.waui_tabs_button_text[i].text = Model.model.tr_data[252] + "\n <sprite=1> " + (30 * 60);
                        }
                        else
                        {
                            Model.model.waui_tabs_button_images[i].color = Color.gray;
                            Model.model.waui_tabs_button_text[i].text = Model.model.tr_data[252] + "\n<sprite=1> " + (30 * 60);
                        }
                    }

                    Model.model.waui_tabs_cost_texts_go[i].SetActive(false);
                    Model.model.waui_tabs_gold_images_go[i].SetActive(false);
                    Model.model.waui_tabs_buttons_go[i].SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// Places each tab at the screen point of its tile as seen by cam. The positions are computed
    /// only when this runs, so tabs do not follow later camera moves on their own.
    /// </summary>
    public void FirstUpdateWaterUpgradesUI()
    {
        for (int i = 0; i < Model.model.Tiles_All_Count; i++)
        {
           Model.model.waui_tabs_go[i].transform.position = cam.WorldToScreenPoint(Model.model.tiles_positions_images[i]);
        }
    }

    /// <summary>
    /// Shows, with the open animation, only the tabs of tiles spawned on current_farm and hides the
    /// rest, so UpdateWaterUpgradesUI and this agree on which tabs exist.
    /// </summary>
    public void VisibleWaterUpgradesUI()
    {
        for (int i = 0; i < Model.model.Tiles_All_Count; i++)
        {
            if (Model.model.mo_spawn_positions[i, current_farm])
            {
                Model.model.waui_tabs_go[i].SetActive(true);
                Model.model.waui_tabs_view[i].PlayOpenAnim();
            }
            else
            {
                Model.model.waui_tabs_go[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Indexes the cost table by the current level, whereas BuyWaterUpgrade and
    /// UpdateWaterUpgradesUI index by level + 1.
    /// </summary>
    private double GetWaterUpgradeCost(int idx)
    {
        return Model.model.mo_data_cost_per_level[Model.model.mo_objects_level[idx, current_farm]];
    }
    #endregion

    #region Cooldown Water Upgrades
    /// <summary>
    /// Spends one unit of water per unit of cooldown, at most 1800 per call; with too little water
    /// nothing happens. For example, cooldown 4000 with 2000 water leaves 2200 cooldown and 200
    /// water, and a cooldown of 1000 with enough water drops to 0.
    /// </summary>
    public void WaterUpgradeCDReduce(int id)
    {
        if (Model.model.waui_building_cooldown[id, current_farm] < 30 * 60)
        {
            if (Model.model.water >= Model.model.waui_building_cooldown[id, current_farm])
            {
                Model.model.water -= Model.model.waui_building_cooldown[id, current_farm];
                Model.model.waui_building_cooldown[id, current_farm] = 0;
            }
        }
        else
        {
            if (Model.model.water >= (30 * 60))
            {
                Model.model.water -= (30 * 60);
                Model.model.waui_building_cooldown[id, current_farm] -= (30 * 60);
            }
        }
    }
    #endregion
}
