/*
 * Runs the farm's tile economy and the overlays drawn over each tile. It spawns or buys tile
 * objects, computes each tile's income on every farm, tracks experience levels, and lets the
 * player buy, level and place managers and fire their skills. All state lives in the shared
 * Model.model store plus controller fields such as current_farm, selected_manager_place and
 * booster_modifier. GameCalculation must run its helper steps in a fixed order, because the income
 * formula reads what those steps just wrote. Actions that change ownership or levels (buying a
 * tile or manager, levelling up, activating a skill) end by calling GameCalculation and often
 * Graphics, so stored income and the visible UI match the new state.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.EventSystems;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using TMPro;


public partial class Controller : MonoBehaviour
{
    /// <summary>
    /// Rebuilds the object on a tile slot of the current farm, but only when the slot already holds
    /// a GameObject; an empty (null) slot is left untouched and is not marked as spawned.
    /// </summary>
    public void SpawnObjectTarget( int id_pos )
    {
        if( Model.model.mo_main_go[ id_pos ] != null )
        {
            Destroy( Model.model.mo_main_go[ id_pos ] );

            // Without an active transmog, the prefab and particle material are indexed by the
            // object's level. With one, both use the chosen transmog id, so the tile's look can
            // differ from the level that drives its income.
            if( Model.model.transmog_mo_isActive[ id_pos, current_farm ] == false )
            {
                gameobject = Instantiate( Model.model.mobjects_prefabs[ Model.model.mo_objects_level[ id_pos, current_farm ] ],  //prefab
                                                Model.model.tiles_objects_positions[ id_pos ],                           //vector pos
                                                Quaternion.identity );                                                   //rotation
                Model.model.moview_particles_renders[id_pos].material = Model.model.moview_particles_materials[ Model.model.mo_objects_level[ id_pos, current_farm ] ];
            }
            else
            {
                gameobject = Instantiate( Model.model.mobjects_prefabs[ Model.model.transmog_mo_id[ id_pos, current_farm ] ],  //prefab
                                                Model.model.tiles_objects_positions[ id_pos ],                           //vector pos
                                                Quaternion.identity );                                                   //rotation
                Model.model.moview_particles_renders[id_pos].material = Model.model.moview_particles_materials[ Model.model.transmog_mo_id[ id_pos, current_farm ] ];
            }

            // The sorting order comes from the slot, not the prefab, so tiles further down the
            // screen draw over the ones behind them. The MOView id links clicks on the new object
            // back to this slot.
            gameobject.GetComponent<SpriteRenderer>().sortingOrder = Model.model.tiles_order_levels[id_pos];
            gameobject.GetComponent<MOView>().id = id_pos;

            Model.model.mo_main_go[ id_pos ] = gameobject;

            // Marking the slot as spawned is what lets Graphics and GameCalculation treat this
            // tile as producing.
            Model.model.mo_spawn_positions[ id_pos, current_farm ] = true;
        }
    }

    /// <summary>
    /// Moves every screen-space overlay (bars, texts, skill icons, cost labels, manager tabs) onto
    /// its tile by projecting stored world anchors through the camera. It must be called again
    /// whenever the camera moves, or the overlays stay where they were.
    /// </summary>
    public void AllThingsPositions()
    {
        for( int i = 0; i < Model.model.Tiles_All_Count; i++ )
        {
            Model.model.moview_progress_bar_back_go[ i ].transform.position = cam.WorldToScreenPoint( Model.model.moview_positions_bar[ i ] );
            Model.model.moview_progress_bar_go[ i ].transform.position = cam.WorldToScreenPoint( Model.model.moview_positions_bar[ i ] );

            if( Model.model.managers_isActive[i, current_farm] == true )
            {
                // Only tiles that have a manager get their skill icon updated, taken from the
                // manager's skill_id. Icons on other tiles keep their old sprite, but Graphics
                // hides them.
                Model.model.moview_manager_skill_image[ i ].sprite = Model.model.manui_active_skills_sprites[ Model.model.managers_in_objects[ i, current_farm ].skill_id ];
            }

            Model.model.moview_manager_skill_go[ i ].transform.position = cam.WorldToScreenPoint( Model.model.moview_positions_skill[ i ] );

            Model.model.moview_manager_skilltimer_go[ i ].transform.position = cam.WorldToScreenPoint( Model.model.moview_positions_skill[ i ] );
            Model.model.moview_manager_skillback_go[ i ].transform.position = cam.WorldToScreenPoint( Model.model.moview_positions_skill[ i ] );
            Model.model.moview_manager_skillbackload_go[ i ].transform.position = cam.WorldToScreenPoint( Model.model.moview_positions_skill[ i ] );
            Model.model.moview_manager_skillfrontofback_go[ i ].transform.position = cam.WorldToScreenPoint( Model.model.moview_positions_skill[ i ] );

            Model.model.moview_gold_text_go[ i ].transform.position = cam.WorldToScreenPoint( Model.model.moview_positions_text[ i ] );
            Model.model.tiles_coins_images_go[ i ].transform.position = cam.WorldToScreenPoint( Model.model.tiles_positions_images[ i ] );
            Model.model.tiles_text_cost_go[ i ].transform.position = cam.WorldToScreenPoint( Model.model.tiles_positions_texts[ i ] );

            // Particle systems live in world space, so they take the world anchor directly instead
            // of the projected screen point.
            Model.model.moview_particles_go[ i ].transform.position = Model.model.moview_positions_particles[ i ];
            Model.model.moview_gold_particles_go[ i ].transform.position = Model.model.moview_positions_particles[ i ];

            Model.model.mailbox_boxes_count_image_go.transform.position = cam.WorldToScreenPoint( Model.model.mailbox_boxes_count_text_position );

            Model.model.manui_tabs_go[ i ].transform.position = cam.WorldToScreenPoint( Model.model.tiles_positions_images[ i ] );

            Model.model.transmog_mo_icon_go[i].transform.position = cam.WorldToScreenPoint( Model.model.moview_positions_skill[ i ] );
        }

        Model.model.wellgui_bar_go.transform.position = cam.WorldToScreenPoint( Model.model.wellgui_bar_position );
        Model.model.wellgui_bar_back_go.transform.position = cam.WorldToScreenPoint( Model.model.wellgui_bar_position );
        Model.model.wellgui_text_go.transform.position = cam.WorldToScreenPoint( Model.model.wellgui_water_text_position );
        Model.model.wellgui_particle_go.transform.position = Model.model.wellgui_bar_position;

        // After repositioning, the skill state is refreshed and every tile's spawn interval is
        // recomputed, so timers match the farm now in view.
        SetManagerOneFarmSkills();
        ManagersEnergyCalculation();

        // The world-map farm buttons follow the same projection, once per farm rather than once
        // per tile.
        for( int i = 0; i < Model.model.Farms_Count; i++ )
        {
            Model.model.wmview_farm_button_go[ i ].transform.position = cam.WorldToScreenPoint( Model.model.wmview_positions_farm_button[ i ] );
            Model.model.wmview_farm_text_cost_go[ i ].transform.position = cam.WorldToScreenPoint( Model.model.wmview_positions_farm_cost_text[ i ] );
            Model.model.wmview_farm_image_go[ i ].transform.position = cam.WorldToScreenPoint( Model.model.wmview_positions_farm_image[ i ] );
            Model.model.wmview_farm_lock_image_go[ i ].transform.position = cam.WorldToScreenPoint( Model.model.wmview_positions_farm_image[ i ] );
        }
    }

    /// <summary>
    /// Turns the overlays on or off for each tile of the current farm. Positions are not touched
    /// here; AllThingsPositions handles them.
    /// </summary>
    public void Graphics()
    {
        for( int i = 0; i < Model.model.Tiles_All_Count; i++ )
        {
            // A spawned tile shows its progress bar, its transmog icon and (when gold is waiting)
            // its gold label. An unspawned tile shows its purchase price with a coin icon instead.
            if( Model.model.mo_spawn_positions[i, current_farm] == true )
            {
                Model.model.moview_progress_bar_back_go[ i ].SetActive( true );
                Model.model.moview_progress_bar_go[ i ].SetActive( true );

                if( Model.model.mo_gold_collected[i, current_farm] > 0 )
                {
                    Model.model.moview_gold_text_go[ i ].SetActive( true );
                }
                else
                {
                    Model.model.moview_gold_text_go[ i ].SetActive( false );
                }

                // The label text is refreshed even when it is hidden, so it is already current the
                // moment the collected gold rises above zero.
                Model.model.moview_gold_text[ i ].text = "<sprite=0> " + shortCurrencyFormat( Model.model.mo_gold_collected[ i, current_farm ] );

                Model.model.tiles_coins_images_go[ i ].SetActive( false );
                Model.model.tiles_text_cost_go[ i ].SetActive( false );

                Model.model.transmog_mo_icon_go[i].SetActive( true );
            }
            else
            {
                Model.model.tiles_text_cost[ i ].text = shortCurrencyFormat( Model.model.mo_data_cost_per_level[ i ] );

                Model.model.moview_progress_bar_back_go[ i ].SetActive( false );
                Model.model.moview_progress_bar_go[ i ].SetActive( false );
                Model.model.moview_gold_text_go[ i ].SetActive( false );

                Model.model.moview_manager_skill_go[ i ].SetActive( false );

                Model.model.transmog_mo_icon_go[i].SetActive( false );

                Model.model.tiles_coins_images_go[ i ].SetActive( true );
                Model.model.tiles_text_cost_go[ i ].SetActive( true );
            }

            if( Model.model.managers_isActive[i, current_farm] == true )
            {
                // A value above 1 on either the running skill timer or the cooldown timer means
                // the skill cannot be pressed. The timer overlay stack is shown and the button
                // hidden; once both values drop to 1 or below, the button comes back.
                if( Model.model.managers_skill_timers[i, current_farm] > 1 || Model.model.managers_skill_cd_timers[ i, current_farm ] > 1 )
                {
                    Model.model.moview_manager_skill_go[ i ].SetActive( false );

                    Model.model.moview_manager_skilltimer_go[ i ].SetActive( true );
                    Model.model.moview_manager_skillback_go[ i ].SetActive( true );
                    Model.model.moview_manager_skillbackload_go[ i ].SetActive( true );

                    Model.model.moview_manager_skillfrontofback_go[ i ].SetActive( true );
                }
                else
                {
                    Model.model.moview_manager_skilltimer_go[ i ].SetActive( false );
                    Model.model.moview_manager_skillback_go[ i ].SetActive( false );
                    Model.model.moview_manager_skillbackload_go[ i ].SetActive( false );
                    Model.model.moview_manager_skillfrontofback_go[ i ].SetActive( false );

                    Model.model.moview_manager_skill_go[ i ].SetActive( true );
                }
            }
            else
            {
                Model.model.moview_manager_skill_go[ i ].SetActive( false );

                Model.model.moview_manager_skilltimer_go[ i ].SetActive( false );
                Model.model.moview_manager_skillback_go[ i ].SetActive( false );
                Model.model.moview_manager_skillbackload_go[ i ].SetActive( false );
                Model.model.moview_manager_skillfrontofback_go[ i ].SetActive( false );
            }
        }

        // The well bar fills in proportion to elapsed time within one income period. For example,
        // a time of 15 with a period of 60 gives a fill of 0.25.
        Model.model.wellgui_bar_image.fillAmount = Model.model.well_income_time[ current_farm ] / well_income_period;

        if( Model.model.well_water_collected[current_farm] > 0 )
        {
            Model.model.wellgui_text.text = "<sprite=1> " + shortCurrencyFormat( Model.model.well_water_collected[ current_farm ] );
            Model.model.wellgui_text_go.SetActive( true );
        }
        else
        {
            Model.model.wellgui_text_go.SetActive( false );
        }

    }

    /// <summary>
    /// Rebuilds the lookup from tile and farm to manager using each manager's stored placement. An
    /// id_object of 999 marks an unplaced manager, matching what BuyManager stores, and such
    /// managers are skipped.
    /// </summary>
    private void AssignManagersToTheirObjects()
    {
        if( Model.model.managers_count > 0 )
        {
            for( int i = 0; i < Model.model.managers_count; i++ )
            {
                if( Model.model.managers[ i ].id_object != 999 )
                {
                    Model.model.managers_in_objects[ Model.model.managers[ i ].id_object, Model.model.managers[ i ].id_farm ] = Model.model.managers[ i ];
                    Model.model.managers_isActive[ Model.model.managers[ i ].id_object, Model.model.managers[ i ].id_farm ] = true;
                }
            }
        }
    }

    /// <summary>
    /// Recomputes the income of every spawned tile on every farm. The helper calls come first
    /// because the formula reads the manager modifiers, sun_modifier and booster_modifier that they
    /// write.
    /// </summary>
    public void GameCalculation()
    {
        InManagersIncomeCalculation();
        BufferSystem();
        BoosterCalculation();
        ResetSkillsModifiers();
        ManagersEnergyCalculation();

        for( int f = 0; f < Model.model.Farms_Count; f++ )
        {
            for( int i = 0; i < Model.model.Tiles_All_Count; i++ )
            {
                // This branch covers the farm on screen. The tile check uses current_farm, but
                // since f equals current_farm here, it tests the same cell as [i, f].
                if( Model.model.mo_spawn_positions[ i, current_farm ] == true && f == current_farm )
                {
                    if( Model.model.managers_isActive[ i, f ] == false )
                    {
                        // With no manager, InManagersIncomeCalculation has set the modifier to 0,
                        // so (0 + 100) / 100 leaves the product unchanged. The *100/100 around the
                        // power cancels out, leaving base × b^speedLevel × step coefficient × sun
                        // × booster.
                        Model.model.united_income[ i, f ] = ( Model.model.mo_data_income_per_level[ Model.model.mo_objects_level[ i, f ] ]
                                                   * ( ( Mathf.Pow( modifier_level_b, Model.model.mo_speed_level[ i, f ] ) * 100f ) / 100.0 ) //100 is a default multiplucation coefficient			
                                                   * F_Calc_Speed_Coef( Model.model.mo_speed_level[ i, f ] )
                                                   * ( Model.model.managers_income_modifiers[ i, f ] + 100f ) / 100.0
                                                   * Model.model.sun_modifier[current_farm]
                                                   * booster_modifier );
                    }
                    else
                    {
                        // With a manager, the stored modifier is already a ratio such as 1.3. For
                        // example, base 10, speed level 0 (power 1, coefficient 1), manager 1.2,
                        // sun 2 and booster 1 give 10 × 1 × 1 × 1.2 × 2 × 1 = 24.
                        Model.model.united_income[ i, f ] = ( Model.model.mo_data_income_per_level[ Model.model.mo_objects_level[ i, f ] ]
                                                   * ( ( Mathf.Pow( modifier_level_b, Model.model.mo_speed_level[ i, f ] ) * 100f ) / 100.0 ) //100 is a default multiplucation coefficient			
                                                   * F_Calc_Speed_Coef( Model.model.mo_speed_level[ i, f ] )
                                                   * Model.model.sun_modifier[current_farm]
                                                   * Model.model.managers_income_modifiers[ i, f ] //100 is a default multiplucation coefficient
                                                   * booster_modifier );
                    }
                }
                else if( Model.model.mo_spawn_positions[i, f] == true && f != current_farm )
                {
                    if( Model.model.managers_isActive[ i, f ] == false )
                    {
                        Model.model.united_income[ i, f ] = ( Model.model.mo_data_income_per_level[ Model.model.mo_objects_level[ i, f ] ]
                                                   * ( ( Mathf.Pow( modifier_level_b, Model.model.mo_speed_level[ i, f ] ) * 100f ) / 100.0 ) //100 is a default multiplucation coefficient			
                                                   * F_Calc_Speed_Coef( Model.model.mo_speed_level[ i, f ] )
                                                   * Model.model.sun_modifier[f]
                                                   * booster_modifier );
                    }
                    else
                    {
                        Model.model.united_income[i, f] = ( Model.model.mo_data_income_per_level[ Model.model.mo_objects_level[ i, f ] ]
                                                   * ( ( Mathf.Pow( modifier_level_b, Model.model.mo_speed_level[i, f] ) * 100f ) / 100.0 ) //100 is a default multiplucation coefficient			
                                                   * F_Calc_Speed_Coef( Model.model.mo_speed_level[i, f] )
                                                   * Model.model.sun_modifier[f]
                                                   * Model.model.managers_income_modifiers[i, f] //100 is a default multiplucation coefficient
                                                   * booster_modifier );
                    }
                }
            }
        }
        
    }

    /// <summary>
    /// Derives two values from the manager placed on each tile of each farm: an income ratio and a
    /// speed bonus in percent. Both grow with the manager's level and with the float returned for
    /// the manager's type.
    /// </summary>
    public void InManagersIncomeCalculation()
    {
        for( int f = 0; f < Model.model.Farms_Count; f++ )
        {
            for( int i = 0; i < Model.model.Tiles_All_Count; i++ )
            {
                if( Model.model.managers_in_objects[i, f] != null )
                {
                    // Example: a type value of 1.5 at level 2 gives (1.5 × 2 × 10 + 100) / 100 =
                    // 1.3 for income and 30 for speed.
                    Model.model.managers_income_modifiers[ i, f ] = ( GetComplexityFloat( Model.model.managers_in_objects[i, f].type_id ) * Model.model.managers_in_objects[i, f].level * 10f + 100.0f ) / 100.0f;
                    Model.model.managers_speed_modifiers[i, f] = GetComplexityFloat( Model.model.managers_in_objects[i, f].type_id ) * Model.model.managers_in_objects[i, f].level * 10.0f;
                }
                else
                {
                    // Zero here is the "no manager" value that the income formula in
                    // GameCalculation relies on.
                    Model.model.managers_income_modifiers[ i, f ] = 0;
                    Model.model.managers_speed_modifiers[i, f] = 0;
                }
            }
        }
    }

    /// <summary>
    /// Recomputes the spawn interval for the first tiles_count tiles of the current farm only.
    /// </summary>
    public void ManagersEnergyCalculation()
    {
        for( int i = 0; i < tiles_count; i++ )
        {
            TileTimer( i );
        }
    }

    /// <summary>
    /// The interval is 500 divided by 100 plus bonuses, so no bonus gives 5 seconds and a speed
    /// bonus of 30 gives 500 / 130 ≈ 3.85 seconds.
    /// </summary>
    private void TileTimer( int id )
    {
        // While a placed manager's skill is active, the value from GetSkillCDSeconds for the
        // manager's type is added to the divisor, which shortens the interval further.
        if( Model.model.managers_skill_isActive[id, current_farm] == true && Model.model.managers_isActive[id, current_farm] == true )
        {
            mo_spawn_seconds[ id ] =  ( 500.0f / ( 100.0f + Model.model.managers_speed_modifiers[id, current_farm] + GetSkillCDSeconds( Model.model.managers_in_objects[id, current_farm].type_id ) ) );
        }
        else
        {
            mo_spawn_seconds[ id ] = ( 500.0f / ( 100.0f + Model.model.managers_speed_modifiers[ id, current_farm ] ) );
        }
    }

    /// <summary>
    /// A running sun timer doubles that farm's income through sun_modifier. The pump flag is not
    /// per farm and sets pump_modifier to 4 or 1.
    /// </summary>
    private void BufferSystem()
    {
        for( int i = 0; i < Model.model.Farms_Count; i++ )
        {
            if( Model.model.buff_sun_timer[ i ] > 0 )
            {
                Model.model.sun_modifier[i] = 2;
            }
            else
            {
                Model.model.sun_modifier[i] = 1;
            }

            if( Model.model.buff_pump_isActive == true )
            {
                Model.model.pump_modifier = 4;
            }
            else
            {
                Model.model.pump_modifier = 1;
            }
        }
    }

    /// <summary>
    /// Levels up at most once per call. The threshold is (level + 1) × percent_max; for example,
    /// level 2 with a percent_max of 10 needs more than 30, and experience of 31 becomes 1 at level
    /// 3.
    /// </summary>
    public void ExpirienceCalculation()
    {
        if( ( ( Model.model.exp_level + 1 ) * percent_max ) < Model.model.expirience )
        {
            Model.model.expirience -= ( Model.model.exp_level + 1 ) * percent_max;
            Model.model.exp_level++;

            // Both branches refresh the level text and the progress fill against the threshold of
            // the level now reached.
            Model.model.ui_exp_bar_text.text = Model.model.exp_level + string.Empty;

            Model.model.ui_exp_progress_image.fillAmount = Model.model.expirience / ( ( Model.model.exp_level + 1 ) * percent_max );
        }
        else
        {
            Model.model.ui_exp_bar_text.text = Model.model.exp_level + string.Empty;

            Model.model.ui_exp_progress_image.fillAmount = Model.model.expirience / ( ( Model.model.exp_level + 1 ) * percent_max );
        }
    }

    /// <summary>
    /// Adds together the modifiers of the active boosts in the first five slots, so boosts of 2 and
    /// 3 together give 5, not 6. When none are active, the result falls back to 1 so it can act as
    /// a neutral factor in the income product.
    /// </summary>
    private void BoosterCalculation()
    {
        booster_modifier = 0;

        for( int i = 0; i < 5; i++ )
        {
            if( Model.model.boost_timers[ i ] > 0 )
            {
                booster_modifier += Model.model.boost_modifiers[ i ];
            }
        }

        if( booster_modifier == 0 )
        {
            booster_modifier = 1;
        }

        // IncomeModifier is only set here and is not read by the income formula in this class.
        if( Model.model.buff_donate_x2_isBuyed == true )
        {
            IncomeModifier = 2;
        }
        else
        {
            IncomeModifier = 1;
        }
    }

    /// <summary>
    /// Sets a per-tile gold ratio for the first tiles_count tiles of four farms. It drops below 1
    /// only while an active skill with skill_id 1 runs on a placed manager.
    /// </summary>
    private void ResetSkillsModifiers()
    {
        for( int i = 0; i < tiles_count; i++ )
        {
            for( int f = 0; f < 4; f++ )
            {
                if( Model.model.managers_isActive[i, f] == true )
                {
                    if( Model.model.managers_skill_isActive[i, f] == true && Model.model.managers_in_objects[ i, f ].skill_id == 1 )
                    {
                        // Higher type ids get lower ratios: 0.7, 0.5, 0.25 and 0.1 for types 0 to
                        // 3. Any other type id leaves the previous value in place.
                        if( Model.model.managers_in_objects[ i, f ].type_id == 0 )
                        {
                            Model.model.managers_skill_gold_modifiers[ i, f ] = 0.7f;
                        }
                        else if( Model.model.managers_in_objects[ i, f ].type_id == 1 )
                        {
                            Model.model.managers_skill_gold_modifiers[ i, f ] = 0.5f;
                        }
                        else if( Model.model.managers_in_objects[ i, f ].type_id == 2 )
                        {
                            Model.model.managers_skill_gold_modifiers[ i, f ] = 0.25f;
                        }
                        else if( Model.model.managers_in_objects[ i, f ].type_id == 3 )
                        {
                            Model.model.managers_skill_gold_modifiers[ i, f ] = 0.1f;
                        }
                    }
                    else
                    {
                        Model.model.managers_skill_gold_modifiers[ i, f ] = 1f;
                    }
                }
                else
                {
                    Model.model.managers_skill_gold_modifiers[ i, f ] = 1f;
                }
            }
        }
    }

    /// <summary>
    /// Maps a speed level to a stepped income coefficient. For example, 9 gives 1, 10 gives 2, 150
    /// gives 8, and 600 or more gives 25; negative levels fall into the first band and give 1.
    /// </summary>
    private float F_Calc_Speed_Coef( int id )
    {
        if( id < 10 )
        {
            return 1;
        }
        else if( id >= 10 && id < 25 )
        {
            return 2;
        }
        else if( id >= 25 && id < 50 )
        {
            return 4;
        }
        else if( id >= 50 && id < 100 )
        {
            return 6;
        }
        else if( id >= 100 && id < 200 )
        {
            return 8;
        }
        else if( id >= 200 && id < 300 )
        {
            return 9;
        }
        else if( id >= 300 && id < 400 )
        {
            return 12;
        }
        else if( id >= 400 && id < 500 )
        {
            return 16;
        }
        else if( id >= 500 && id < 600 )
        {
            return 20;
        }
        else
        {
            return 25;
        }
    }

    /// <summary>
    /// Buys the object for a tile slot on the current farm. The slot id also serves as the prefab
    /// index and the starting level, so slot 3 begins with prefab 3 at level 3. Without enough
    /// gold, nothing happens and no message is shown.
    /// </summary>
    public void Target_Buy_Tile( int id )
    {
        if( Model.model.gold >= Model.model.mo_data_cost_per_level[ id ] )
        {
            Model.model.gold -= Model.model.mo_data_cost_per_level[ id ];

            Destroy( Model.model.mo_main_go[ id ] );

            gameobject = Instantiate( Model.model.mobjects_prefabs[ id ],    //prefab
                                                         Model.model.tiles_objects_positions[ id ],      //vector pos
                                                         Quaternion.identity );                          //rotation

            gameobject.GetComponent<SpriteRenderer>().sortingOrder = Model.model.tiles_order_levels[ id ];
            gameobject.GetComponent<MOView>().id = id;

            // Storing the level as the slot id keeps SpawnObjectTarget and the income table
            // indexed the same way as this purchase.
            Model.model.mo_posID[ id, current_farm ] = id;
            Model.model.mo_objects_level[ id, current_farm ] = id;

            Model.model.mo_main_go[id] = gameobject;

            Model.model.mo_spawn_positions[ id, current_farm ] = true;
            Model.model.mo_count[ current_farm ]++;
            Model.model.moview_particles_renders[ id ].material = Model.model.moview_particles_materials[ Model.model.mo_objects_level[ id, current_farm ] ];

            // Graphics runs before GameCalculation, so the new tile's income is computed after the
            // overlays switch from the price label to the progress bar.
            Graphics();
            GameCalculation();

            // The purchase also unlocks the bought object as a transmog choice and selects it, so
            // later respawns use the transmog branch with the same id.
            Model.model.transmog_mo_isActive[ id, current_farm ] = true;
            Model.model.transmog_mo_isOpen[ id ] = true;
            Model.model.transmog_mo_id[ id, current_farm ] = id;


            // Buying slot 2 is what first reveals the mailbox and enables the UI buttons.
            if( id == 2 )
            {
                Model.model.mailbox_main_go.SetActive( true );
                switchOnUIButtonInteractable( true );
            }
        }
    }

    /// <summary>
    /// Moves a tile's waiting gold into the wallet and resets the tile to zero. Each collection
    /// gives exactly 1 experience, whatever the amount collected.
    /// </summary>
    public void Target_Collect( int id )
    {
        Model.model.moview_particles[ id ].Play();
        Model.model.moview_gold_particles[id].Play();

        Model.model.gold = Model.model.gold + Model.model.mo_gold_collected[ id, current_farm ];
        Model.model.mo_gold_collected[ id, current_farm ] = 0;

        Experience();

        switchOnGoldText( id, false );
    }

    public void Experience()
    {
        Model.model.expirience+=1;
        ExpirienceCalculation();
    }

    /// <summary>
    /// Buys a new manager while the total stays under Managers_All_Count. When the cap is reached,
    /// the call does nothing.
    /// </summary>
    public void BuyManager()
    {
        if( Model.model.Managers_All_Count > Model.model.managers_count )
        {
            if( Model.model.gold >= Manager_Price() )
            {
                // Manager_Price is read twice before the counters change, so both reads return the
                // same price.
                Model.model.gold -= Manager_Price();

                Model.model.managers_count++;
                Model.model.managers_buyed_count++;

                // The integer Random.Range excludes its upper bound, so the type is 0 to 2, the
                // flair 0 or 1 and the skin 0 to 8. Type 3 is never produced by a purchase.
                int tempTypeId = UnityEngine.Random.Range( 0, 3 );
                int tempIconFlair = UnityEngine.Random.Range( 0, 2 );
                int tempIconSkin = UnityEngine.Random.Range( 0, 9 );

                ManagerModel temp = new ManagerModel( 1, tempTypeId, tempIconFlair, 999, 999, tempIconSkin );

                Model.model.managers.Add( temp );

                // The new manager goes straight to the selected tile if that tile on the current
                // farm is free. Otherwise it keeps the 999 markers, counts as unemployed and is
                // added to the list of unassigned managers.
                if( Model.model.managers_in_objects[ selected_manager_place, current_farm ] == null )
                {
                    temp.id_object = selected_manager_place;
                    temp.id_farm = current_farm;

                    Model.model.managers_in_objects[ temp.id_object, current_farm ] = temp;
                    Model.model.managers_isActive[ temp.id_object, current_farm ] = true;
                }
                else
                {
                    Model.model.managers_unemployed++;

                    temp.id_object = 999;
                    temp.id_farm = 999;

                    Model.model.manmenu_unsel_manmodels.Add( temp );
                }

                // The menu and scroll contents are rebuilt before the income and UI refresh, so
                // the new manager appears in the lists at once.
                ManagerMenuFill( selected_manager_place );
                Model.model.manmenu_unsel_smart_scroll.InitContentSize();

                ManagerMenuWindowReload();
                GameCalculation();
                Graphics();
            }
            else
            {
                // Without enough gold, a translated info message from tr_data is shown instead.
                switchOnInfoWindow( Model.model.tr_data[ 115 ] );
            }
        }
    }

    /// <summary>
    /// Prices are indexed by the lifetime purchase count rather than the current manager count.
    /// managers_cost therefore needs one entry for every purchase count that can be reached.
    /// </summary>
    public double Manager_Price()
    {
        return Model.model.managers_cost[ Model.model.managers_buyed_count ];
    }

    /// <summary>
    /// Levelling a manager is paid with the player's experience levels, not gold. A manager at
    /// level 2 costs 3 levels. A manager must be placed on the selected tile of the current farm.
    /// </summary>
    public void ManagerLevelUp()
    {
        if( ManagerLevelUpPrice() <= Model.model.exp_level )
        {
            Model.model.exp_level -= Model.model.managers_in_objects[selected_manager_place, current_farm].level + 1;
            Model.model.managers_in_objects[ selected_manager_place, current_farm ].level++;

            GameCalculation();
            ManagerMenuFill( selected_manager_place );
        }
    }

    private int ManagerLevelUpPrice()
    {
        return Model.model.managers_in_objects[selected_manager_place, current_farm].level + 1;
    }

    /// <summary>
    /// Starts the skill of the manager on tile id, with a duration based on the manager's type.
    /// GameCalculation runs right away so the skill-dependent modifiers and the shorter spawn
    /// interval take effect before the UI switches to its timer state.
    /// </summary>
    public void ManagerSkillActivate( int id )
    {
        Model.model.managers_skill_timers[ id, current_farm ] = GetSkillTimerSeconds( Model.model.managers_in_objects[ id, current_farm ].type_id );
        Model.model.managers_skill_isActive[ id, current_farm ] = true;

        GameCalculation();

        ChangeUIStateSkillTimer( id, "Active" );
    }

    /// <summary>
    /// Shows a manager tab for every spawned tile of the current farm and hides the rest. The tab
    /// images are filled first so each tab opens its animation with current content.
    /// </summary>
    public void ManagersMenu()
    {
        ManagerTabsImages();

        for( int i = 0; i < Model.model.Tiles_All_Count; i++ )
        {
            if( Model.model.mo_spawn_positions[i, current_farm] == true )
            {
                Model.model.manui_tabs_go[ i ].SetActive( true );
                Model.model.manui_tabs_view[ i ].PlayOpenAnim();
            }
            else
            {
                Model.model.manui_tabs_go[ i ].SetActive( false );
            }
        }
    }

    /// <summary>
    /// An occupied tab shows the manager's rarity frame, portrait and level with one status text.
    /// An empty tab shows the base frame and a different status, with no portrait or level. Tabs of
    /// unspawned tiles are left as they are.
    /// </summary>
    private void ManagerTabsImages()
    {
        for( int i = 0; i < Model.model.Tiles_All_Count; i++ )
        {
            if( Model.model.mo_spawn_positions[i, current_farm] == true )
            {
                if( Model.model.managers_in_objects[ i, current_farm ] != null )
                {
                    Model.model.manui_tabs_image[ i ].sprite = Model.model.manui_managers_rarity_sprites[ Model.model.managers_in_objects[ i, current_farm ].type_id ];
                    Model.model.manui_tabs_manager_image[ i ].enabled = true;
                    Model.model.manui_tabs_manager_image[ i ].sprite = Model.model.manui_managers_sprites[ Model.model.managers_in_objects[ i, current_farm ].icon_id ];
                    Model.model.manui_tabs_level_text[ i ].text = Model.model.managers_in_objects[ i, current_farm ].level + string.Empty;

                    Model.model.manui_tabs_status_text[ i ].text = Model.model.tr_data[ 147 ];
                }
                else
                {
                    Model.model.manui_tabs_manager_image[ i ].enabled = false;
                    Model.model.manui_tabs_image[ i ].sprite = Model.model.manui_managers_rarity_sprites[ 0 ];
                    Model.model.manui_tabs_status_text[ i ].text = Model.model.tr_data[ 146 ];
                    Model.model.manui_tabs_level_text[ i ].text = string.Empty;
                }
            }
        }
    }

    /// <summary>
    /// The stored selection is what BuyManager, ManagerLevelUp and ManagerLevelUpPrice act on, so
    /// it must be set before the menu state opens.
    /// </summary>
    public void SelectManagerPlaceAndOpenManagerMenu( int id )
    {
        selected_manager_place = id;
        ManagerMenuFill( id );

        StateMachine.state_machine.StateSwitch( "managersmenu" );
    }
}
