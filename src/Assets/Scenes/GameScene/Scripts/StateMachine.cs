/*
 * Keeps one screen of the game scene active at a time. StateSwitch takes a string key, calls off()
 * on each of the eighteen screen objects it does not select, and then calls on() on the one it
 * does. It records the result in a matching public bool flag. Each of the nineteen private fields
 * holds one screen object built by a field initializer, and each has exactly one flag and one case
 * key. Awake publishes the instance through the static state_machine field, so other code reaches
 * StateSwitch and the flags through that field. Until the first recognized StateSwitch call, every
 * flag is false and no screen has been turned on by this class.
 */
using UnityEngine;

/// <summary>
/// Meant to exist once in the scene. The static field refers only to the instance whose Awake ran
/// last, so a second copy would silently replace the first as the shared entry point.
/// </summary>
public class StateMachine : MonoBehaviour
{
    /// <summary>
    /// Null until Awake runs, since a static reference field defaults to null. Code that reads it
    /// earlier, such as another component's Awake that happens to run first, gets null. Nothing in
    /// this class clears it, so it keeps pointing at this component after the component is gone.
    /// </summary>
    public static StateMachine state_machine;
    /// <summary>
    /// Screen object for the "game" key, tracked by game_state. Like every screen field here, it is
    /// created once by its initializer when the component is constructed and is never reassigned,
    /// so each on() and off() call goes to the same object for the component's whole life.
    /// </summary>
    private SGame game = new SGame();
    /// <summary>
    /// Selected by the "water" key and mirrored by water_upgrade_state. Every other case calls its
    /// off().
    /// </summary>
    private SWaterUpgrade SWaterUpgrade_DB = new SWaterUpgrade();
    /// <summary>
    /// Selected by the "speed" key and mirrored by speed_upgrade_state.
    /// </summary>
    private SSpeedUpgrade SSpeedUpgrade_DB = new SSpeedUpgrade();
    /// <summary>
    /// Selected by the "settings" key and mirrored by settings_menu_state.
    /// </summary>
    private SSettingsMenu Setting_Menu_DB = new SSettingsMenu();
    /// <summary>
    /// Selected by the "donate" key and mirrored by donate_menu_state.
    /// </summary>
    private SDonateMenu Donate_Menu_DB = new SDonateMenu();
    /// <summary>
    /// Selected by the "chest" key and mirrored by chest_menu_state.
    /// </summary>
    private SChestMenu Chest_Menu_DB = new SChestMenu();
    /// <summary>
    /// Selected by the "offline" key and mirrored by offline_window_state.
    /// </summary>
    private SOfflineWindowMenu Offline_Menu_DB = new SOfflineWindowMenu();
    /// <summary>
    /// Selected by the "rb" key and mirrored by rb_window_state.
    /// </summary>
    private SRBWindowMenu RB_Menu_DB = new SRBWindowMenu();
    /// <summary>
    /// Selected by the "map" key and mirrored by world_map_state. The key, the field name and the
    /// flag name all differ.
    /// </summary>
    private SWorldMap Map = new SWorldMap();
    /// <summary>
    /// Selected by the "sun" key and mirrored by sun_window_state.
    /// </summary>
    private SSunWindow Sun_window = new SSunWindow();
    /// <summary>
    /// Selected by the "pump" key and mirrored by pump_window_state.
    /// </summary>
    private SPumpWindow Pump_window = new SPumpWindow();
    /// <summary>
    /// Selected by the singular "manager" key and mirrored by managers_state. It is a separate
    /// object from Managers_Menu_DB below.
    /// </summary>
    private SManagers Manager_window = new SManagers();
    /// <summary>
    /// Selected by the "managersmenu" key and mirrored by managers_menu_state. Choosing it turns
    /// Manager_window off, and choosing "manager" turns this one off.
    /// </summary>
    private SManagersMenu Managers_Menu_DB = new SManagersMenu();
    /// <summary>
    /// Selected by the "transmog" key and mirrored by transmog_state. It is distinct from
    /// S_TransmogMenuMO, and each case for one of them turns the other off.
    /// </summary>
    private STransmog Transmog_DB = new STransmog();
    /// <summary>
    /// Field named the same as its type. Selected by the "bufflist" key and mirrored by
    /// buff_list_state.
    /// </summary>
    private SBuffList SBuffList = new SBuffList();
    /// <summary>
    /// Selected by the "everydayrewards" key and mirrored by everyday_rewards_state.
    /// </summary>
    private SEverydayRewards S_EverydayRewards = new SEverydayRewards();
    /// <summary>
    /// Selected by the "jewelsmenu" key but mirrored by jewels_currency_state, whose name follows
    /// neither the key nor the field.
    /// </summary>
    private SJewelsMenu S_JewelsMenu = new SJewelsMenu();
    /// <summary>
    /// Selected by the "transmogmenumo" key and mirrored by transmog_menu_mo_state.
    /// </summary>
    private STransmogMenuMO S_TransmogMenuMO = new STransmogMenuMO();
    /// <summary>
    /// Field named the same as its type. Selected by the "post" key and mirrored by
    /// post_menu_state, and it is the last screen turned off in every other case.
    /// </summary>
    private SPostMenu SPostMenu = new SPostMenu();

    /// <summary>
    /// These flags record which screen the last recognized StateSwitch call turned on. That call
    /// sets the chosen flag true and the other eighteen false, so exactly one is true afterwards.
    /// The flags are public and writable, and assigning one from outside changes only the bool, not
    /// the screen object. The flag and the screen then disagree until the next StateSwitch call.
    /// </summary>
    public bool game_state = false;
    public bool water_upgrade_state = false;
    public bool speed_upgrade_state = false;
    public bool settings_menu_state = false;
    public bool donate_menu_state = false;
    public bool chest_menu_state = false;
    public bool offline_window_state = false;
    public bool rb_window_state = false;
    public bool world_map_state = false;
    public bool sun_window_state = false;
    public bool pump_window_state = false;
    /// <summary>
    /// True after StateSwitch("manager"), which pairs this flag with Manager_window.
    /// </summary>
    public bool managers_state = false;
    /// <summary>
    /// True after StateSwitch("managersmenu"), which pairs this flag with Managers_Menu_DB.
    /// </summary>
    public bool managers_menu_state = false;
    public bool transmog_state = false;
    public bool buff_list_state = false;
    public bool everyday_rewards_state = false;
    /// <summary>
    /// True after StateSwitch("jewelsmenu"), which pairs this flag with S_JewelsMenu.
    /// </summary>
    public bool jewels_currency_state = false;
    public bool transmog_menu_mo_state = false;
    public bool post_menu_state = false;

    /// <summary>
    /// Switches to the screen named by state_name. Each case follows one pattern: off() and a false
    /// flag for every screen except the chosen one, then on() and a true flag for the chosen one.
    /// Example: with water_upgrade_state true, StateSwitch("settings") calls SWaterUpgrade_DB.off()
    /// and clears water_upgrade_state among its eighteen off steps, then calls Setting_Menu_DB.on()
    /// and sets settings_menu_state. Adding a screen means adding a field, a flag and a case, and
    /// inserting an off step plus a flag clear into every existing case. Otherwise the new screen
    /// stays on when others are chosen.
    /// </summary>
    public void StateSwitch(string state_name)
    {
        // Matching is exact and case-sensitive, and there is no default branch. A key such as
        // "Game", "", or null matches no case, so nothing is turned off or on and every flag keeps
        // its value.
        switch (state_name)
        {
            // Returns to the main game view. Its off steps run in field declaration order, from
            // the water upgrade through the post menu, and game itself is skipped because it is
            // the target.
            case "game":
                SWaterUpgrade_DB.off();
                water_upgrade_state = false;

                SSpeedUpgrade_DB.off();
                speed_upgrade_state = false;

                Setting_Menu_DB.off();
                settings_menu_state = false;

                Donate_Menu_DB.off();
                donate_menu_state = false;

                Chest_Menu_DB.off();
                chest_menu_state = false;

                Offline_Menu_DB.off();
                offline_window_state = false;

                RB_Menu_DB.off();
                rb_window_state = false;

                Map.off();
                world_map_state = false;

                Sun_window.off();
                sun_window_state = false;

                Pump_window.off();
                pump_window_state = false;

                Manager_window.off();
                managers_state = false;

                Managers_Menu_DB.off();
                managers_menu_state = false;

                Transmog_DB.off();
                transmog_state = false;

                SBuffList.off();
                buff_list_state = false;

                S_EverydayRewards.off();
                everyday_rewards_state = false;

                S_JewelsMenu.off();
                jewels_currency_state = false;

                S_TransmogMenuMO.off();
                transmog_menu_mo_state = false;

                SPostMenu.off();
                post_menu_state = false;

                // The target comes last, after all eighteen others are off and cleared. When on()
                // is reached, every other flag is already false.
                game.on();
                game_state = true;
                break;

            // The chosen screen's own off() is never called in its case. Calling
            // StateSwitch("water") while water is already current turns off the other eighteen
            // again, though they are already off, and calls SWaterUpgrade_DB.on() a second time
            // with no off() in between.
            case "water":
                game.off();
                game_state = false;

                SSpeedUpgrade_DB.off();
                speed_upgrade_state = false;

                Setting_Menu_DB.off();
                settings_menu_state = false;

                Donate_Menu_DB.off();
                donate_menu_state = false;

                Chest_Menu_DB.off();
                chest_menu_state = false;

                Offline_Menu_DB.off();
                offline_window_state = false;

                RB_Menu_DB.off();
                rb_window_state = false;

                Map.off();
                world_map_state = false;

                Sun_window.off();
                sun_window_state = false;

                Pump_window.off();
                pump_window_state = false;

                Manager_window.off();
                managers_state = false;

                Managers_Menu_DB.off();
                managers_menu_state = false;

                Transmog_DB.off();
                transmog_state = false;

                SBuffList.off();
                buff_list_state = false;

                S_EverydayRewards.off();
                everyday_rewards_state = false;

                S_JewelsMenu.off();
                jewels_currency_state = false;

                S_TransmogMenuMO.off();
                transmog_menu_mo_state = false;

                SPostMenu.off();
                post_menu_state = false;

                // After this line, water_upgrade_state is the only true flag, and game_state is
                // false because game.off() ran first.
                SWaterUpgrade_DB.on();
                water_upgrade_state = true;
                break;

            // Same pattern with SSpeedUpgrade_DB as the target. speed_upgrade_state ends true and
            // water_upgrade_state false, so the two upgrade screens are never both flagged after
            // this call.
            case "speed":
                game.off();
                game_state = false;

                SWaterUpgrade_DB.off();
                water_upgrade_state = false;

                Setting_Menu_DB.off();
                settings_menu_state = false;

                Donate_Menu_DB.off();
                donate_menu_state = false;

                Chest_Menu_DB.off();
                chest_menu_state = false;

                Offline_Menu_DB.off();
                offline_window_state = false;

                RB_Menu_DB.off();
                rb_window_state = false;

                Map.off();
                world_map_state = false;

                Sun_window.off();
                sun_window_state = false;

                Pump_window.off();
                pump_window_state = false;

                Manager_window.off();
                managers_state = false;

                Managers_Menu_DB.off();
                managers_menu_state = false;

                Transmog_DB.off();
                transmog_state = false;

                SBuffList.off();
                buff_list_state = false;

                S_EverydayRewards.off();
                everyday_rewards_state = false;

                S_JewelsMenu.off();
                jewels_currency_state = false;

                S_TransmogMenuMO.off();
                transmog_menu_mo_state = false;

                SPostMenu.off();
                post_menu_state = false;

                // Switching straight from "water" to "speed" works without passing through "game":
                // water is turned off above and speed is turned on here.
                SSpeedUpgrade_DB.on();
                speed_upgrade_state = true;
                break;

            // Selects Setting_Menu_DB. Coming from the "game" state, game.off() runs first and
            // game_state drops to false before the settings menu is turned on.
            case "settings":
                game.off();
                game_state = false;

                SWaterUpgrade_DB.off();
                water_upgrade_state = false;

                SSpeedUpgrade_DB.off();
                speed_upgrade_state = false;

                Donate_Menu_DB.off();
                donate_menu_state = false;

                Chest_Menu_DB.off();
                chest_menu_state = false;

                Offline_Menu_DB.off();
                offline_window_state = false;

                RB_Menu_DB.off();
                rb_window_state = false;

                Map.off();
                world_map_state = false;

                Sun_window.off();
                sun_window_state = false;

                Pump_window.off();
                pump_window_state = false;

                Manager_window.off();
                managers_state = false;

                Managers_Menu_DB.off();
                managers_menu_state = false;

                Transmog_DB.off();
                transmog_state = false;

                SBuffList.off();
                buff_list_state = false;

                S_EverydayRewards.off();
                everyday_rewards_state = false;

                S_JewelsMenu.off();
                jewels_currency_state = false;

                S_TransmogMenuMO.off();
                transmog_menu_mo_state = false;

                SPostMenu.off();
                post_menu_state = false;

                // The only flag left true when this case returns is settings_menu_state.
                Setting_Menu_DB.on();
                settings_menu_state = true;

                break;

            // Selects Donate_Menu_DB. Its off steps skip only the donate menu and otherwise follow
            // declaration order.
            case "donate":
                game.off();
                game_state = false;

                SWaterUpgrade_DB.off();
                water_upgrade_state = false;

                SSpeedUpgrade_DB.off();
                speed_upgrade_state = false;

                Setting_Menu_DB.off();
                settings_menu_state = false;

                Chest_Menu_DB.off();
                chest_menu_state = false;

                Offline_Menu_DB.off();
                offline_window_state = false;

                RB_Menu_DB.off();
                rb_window_state = false;

                Map.off();
                world_map_state = false;

                Sun_window.off();
                sun_window_state = false;

                Pump_window.off();
                pump_window_state = false;

                Manager_window.off();
                managers_state = false;

                Managers_Menu_DB.off();
                managers_menu_state = false;

                Transmog_DB.off();
                transmog_state = false;

                SBuffList.off();
                buff_list_state = false;

                S_EverydayRewards.off();
                everyday_rewards_state = false;

                S_JewelsMenu.off();
                jewels_currency_state = false;

                S_TransmogMenuMO.off();
                transmog_menu_mo_state = false;

                SPostMenu.off();
                post_menu_state = false;

                // donate_menu_state becomes true here, after the other eighteen flags have been
                // cleared.
                Donate_Menu_DB.on();
                donate_menu_state = true;
                break;

            // Selects Chest_Menu_DB. The off list skips only the chest menu.
            case "chest":
                game.off();
                game_state = false;

                SWaterUpgrade_DB.off();
                water_upgrade_state = false;

                SSpeedUpgrade_DB.off();
                speed_upgrade_state = false;

                Setting_Menu_DB.off();
                settings_menu_state = false;

                Donate_Menu_DB.off();
                donate_menu_state = false;

                Offline_Menu_DB.off();
                offline_window_state = false;

                RB_Menu_DB.off();
                rb_window_state = false;

                Map.off();
                world_map_state = false;

                Sun_window.off();
                sun_window_state = false;

                Pump_window.off();
                pump_window_state = false;

                Manager_window.off();
                managers_state = false;

                Managers_Menu_DB.off();
                managers_menu_state = false;

                Transmog_DB.off();
                transmog_state = false;

                SBuffList.off();
                buff_list_state = false;

                S_EverydayRewards.off();
                everyday_rewards_state = false;

                S_JewelsMenu.off();
                jewels_currency_state = false;

                S_TransmogMenuMO.off();
                transmog_menu_mo_state = false;

                SPostMenu.off();
                post_menu_state = false;

                // chest_menu_state is set last, so during the call it is never true alongside
                // another flag.
                Chest_Menu_DB.on();
                chest_menu_state = true;

                break;

            // Chest_Menu_DB is turned off before Donate_Menu_DB here, the reverse of declaration
            // order. The set of screens turned off is still the same eighteen, so only the call
            // order differs.
            case "offline":
                game.off();
                game_state = false;

                SWaterUpgrade_DB.off();
                water_upgrade_state = false;

                SSpeedUpgrade_DB.off();
                speed_upgrade_state = false;

                Setting_Menu_DB.off();
                settings_menu_state = false;

                Chest_Menu_DB.off();
                chest_menu_state = false;

                Donate_Menu_DB.off();
                donate_menu_state = false;

                RB_Menu_DB.off();
                rb_window_state = false;

                Map.off();
                world_map_state = false;

                Sun_window.off();
                sun_window_state = false;

                Pump_window.off();
                pump_window_state = false;

                Manager_window.off();
                managers_state = false;

                Managers_Menu_DB.off();
                managers_menu_state = false;

                Transmog_DB.off();
                transmog_state = false;

                SBuffList.off();
                buff_list_state = false;

                S_EverydayRewards.off();
                everyday_rewards_state = false;

                S_JewelsMenu.off();
                jewels_currency_state = false;

                S_TransmogMenuMO.off();
                transmog_menu_mo_state = false;

                SPostMenu.off();
                post_menu_state = false;

                // Selects Offline_Menu_DB. After this line offline_window_state is the single true
                // flag.
                Offline_Menu_DB.on();
                offline_window_state = true;

                break;

            // Selects RB_Menu_DB through the short key "rb". The eighteen off steps follow
            // declaration order.
            case "rb":
                game.off();
                game_state = false;

                SWaterUpgrade_DB.off();
                water_upgrade_state = false;

                SSpeedUpgrade_DB.off();
                speed_upgrade_state = false;

                Setting_Menu_DB.off();
                settings_menu_state = false;

                Donate_Menu_DB.off();
                donate_menu_state = false;

                Chest_Menu_DB.off();
                chest_menu_state = false;

                Offline_Menu_DB.off();
                offline_window_state = false;

                Map.off();
                world_map_state = false;

                Sun_window.off();
                sun_window_state = false;

                Pump_window.off();
                pump_window_state = false;

                Manager_window.off();
                managers_state = false;

                Managers_Menu_DB.off();
                managers_menu_state = false;

                Transmog_DB.off();
                transmog_state = false;

                SBuffList.off();
                buff_list_state = false;

                S_EverydayRewards.off();
                everyday_rewards_state = false;

                S_JewelsMenu.off();
                jewels_currency_state = false;

                S_TransmogMenuMO.off();
                transmog_menu_mo_state = false;

                SPostMenu.off();
                post_menu_state = false;

                // rb_window_state is set true only here, and every other case clears it.
                RB_Menu_DB.on();
                rb_window_state = true;

                break;

            // The key is "map", which matches neither the field name Map nor the flag name
            // world_map_state. Callers must pass this exact string.
            case "map":
                game.off();
                game_state = false;

                SWaterUpgrade_DB.off();
                water_upgrade_state = false;

                SSpeedUpgrade_DB.off();
                speed_upgrade_state = false;

                Setting_Menu_DB.off();
                settings_menu_state = false;

                Donate_Menu_DB.off();
                donate_menu_state = false;

                Chest_Menu_DB.off();
                chest_menu_state = false;

                Offline_Menu_DB.off();
                offline_window_state = false;

                RB_Menu_DB.off();
                rb_window_state = false;

                Sun_window.off();
                sun_window_state = false;

                Pump_window.off();
                pump_window_state = false;

                Manager_window.off();
                managers_state = false;

                Managers_Menu_DB.off();
                managers_menu_state = false;

                Transmog_DB.off();
                transmog_state = false;

                SBuffList.off();
                buff_list_state = false;

                S_EverydayRewards.off();
                everyday_rewards_state = false;

                S_JewelsMenu.off();
                jewels_currency_state = false;

                S_TransmogMenuMO.off();
                transmog_menu_mo_state = false;

                SPostMenu.off();
                post_menu_state = false;

                // After this line world_map_state is the single true flag.
                Map.on();
                world_map_state = true;
                break;

            // Donate_Menu_DB is turned off after Offline_Menu_DB here, not before Chest_Menu_DB.
            // The outcome, all eighteen other screens off, is unchanged.
            case "sun":
                game.off();
                game_state = false;

                SWaterUpgrade_DB.off();
                water_upgrade_state = false;

                SSpeedUpgrade_DB.off();
                speed_upgrade_state = false;

                Setting_Menu_DB.off();
                settings_menu_state = false;

                Chest_Menu_DB.off();
                chest_menu_state = false;

                Offline_Menu_DB.off();
                offline_window_state = false;

                Donate_Menu_DB.off();
                donate_menu_state = false;

                RB_Menu_DB.off();
                rb_window_state = false;

                Map.off();
                world_map_state = false;

                Pump_window.off();
                pump_window_state = false;

                Manager_window.off();
                managers_state = false;

                Managers_Menu_DB.off();
                managers_menu_state = false;

                Transmog_DB.off();
                transmog_state = false;

                SBuffList.off();
                buff_list_state = false;

                S_EverydayRewards.off();
                everyday_rewards_state = false;

                S_JewelsMenu.off();
                jewels_currency_state = false;

                S_TransmogMenuMO.off();
                transmog_menu_mo_state = false;

                SPostMenu.off();
                post_menu_state = false;

                // sun_window_state becomes true here, and every other case clears it.
                Sun_window.on();
                sun_window_state = true;
                break;

            // Sun_window is turned off before Map here, the reverse of declaration order, and the
            // donate menu again comes after the offline window. The same eighteen screens end up
            // off.
            case "pump":
                game.off();
                game_state = false;

                SWaterUpgrade_DB.off();
                water_upgrade_state = false;

                SSpeedUpgrade_DB.off();
                speed_upgrade_state = false;

                Setting_Menu_DB.off();
                settings_menu_state = false;

                Chest_Menu_DB.off();
                chest_menu_state = false;

                Offline_Menu_DB.off();
                offline_window_state = false;

                Donate_Menu_DB.off();
                donate_menu_state = false;

                RB_Menu_DB.off();
                rb_window_state = false;

                Sun_window.off();
                sun_window_state = false;

                Map.off();
                world_map_state = false;

                Manager_window.off();
                managers_state = false;

                Managers_Menu_DB.off();
                managers_menu_state = false;

                Transmog_DB.off();
                transmog_state = false;

                SBuffList.off();
                buff_list_state = false;

                S_EverydayRewards.off();
                everyday_rewards_state = false;

                S_JewelsMenu.off();
                jewels_currency_state = false;

                S_TransmogMenuMO.off();
                transmog_menu_mo_state = false;

                SPostMenu.off();
                post_menu_state = false;

                // pump_window_state is set last. From "sun", Sun_window.off() above runs before
                // Pump_window.on() here.
                Pump_window.on();
                pump_window_state = true;
                break;

            // The singular "manager" key selects Manager_window and managers_state. RB_Menu_DB is
            // turned off before Chest_Menu_DB in this case, and Managers_Menu_DB is included among
            // the screens turned off.
            case "manager":
                game.off();
                game_state = false;

                SWaterUpgrade_DB.off();
                water_upgrade_state = false;

                SSpeedUpgrade_DB.off();
                speed_upgrade_state = false;

                Setting_Menu_DB.off();
                settings_menu_state = false;

                Donate_Menu_DB.off();
                donate_menu_state = false;

                RB_Menu_DB.off();
                rb_window_state = false;

                Chest_Menu_DB.off();
                chest_menu_state = false;

                Offline_Menu_DB.off();
                offline_window_state = false;

                Map.off();
                world_map_state = false;

                Sun_window.off();
                sun_window_state = false;

                Pump_window.off();
                pump_window_state = false;

                Managers_Menu_DB.off();
                managers_menu_state = false;

                Transmog_DB.off();
                transmog_state = false;

                SBuffList.off();
                buff_list_state = false;

                S_EverydayRewards.off();
                everyday_rewards_state = false;

                S_JewelsMenu.off();
                jewels_currency_state = false;

                S_TransmogMenuMO.off();
                transmog_menu_mo_state = false;

                SPostMenu.off();
                post_menu_state = false;

                // After this line managers_state is true and managers_menu_state is false, even
                // when coming from "managersmenu".
                Manager_window.on();
                managers_state = true;
                break;

            // Selects Managers_Menu_DB. Manager_window is turned off here, so the two manager
            // screens are never both flagged after either key.
            case "managersmenu":
                game.off();
                game_state = false;

                SWaterUpgrade_DB.off();
                water_upgrade_state = false;

                SSpeedUpgrade_DB.off();
                speed_upgrade_state = false;

                Setting_Menu_DB.off();
                settings_menu_state = false;

                Donate_Menu_DB.off();
                donate_menu_state = false;

                RB_Menu_DB.off();
                rb_window_state = false;

                Chest_Menu_DB.off();
                chest_menu_state = false;

                Offline_Menu_DB.off();
                offline_window_state = false;

                Map.off();
                world_map_state = false;

                Sun_window.off();
                sun_window_state = false;

                Pump_window.off();
                pump_window_state = false;

                Manager_window.off();
                managers_state = false;

                Transmog_DB.off();
                transmog_state = false;

                SBuffList.off();
                buff_list_state = false;

                S_EverydayRewards.off();
                everyday_rewards_state = false;

                S_JewelsMenu.off();
                jewels_currency_state = false;

                S_TransmogMenuMO.off();
                transmog_menu_mo_state = false;

                SPostMenu.off();
                post_menu_state = false;

                // managers_menu_state becomes the single true flag.
                Managers_Menu_DB.on();
                managers_menu_state = true;
                break;

            // Selects Transmog_DB. S_TransmogMenuMO is a different screen with its own
            // "transmogmenumo" key and is turned off among the eighteen.
            case "transmog":
                game.off();
                game_state = false;

                SWaterUpgrade_DB.off();
                water_upgrade_state = false;

                SSpeedUpgrade_DB.off();
                speed_upgrade_state = false;

                Setting_Menu_DB.off();
                settings_menu_state = false;

                Donate_Menu_DB.off();
                donate_menu_state = false;

                RB_Menu_DB.off();
                rb_window_state = false;

                Chest_Menu_DB.off();
                chest_menu_state = false;

                Offline_Menu_DB.off();
                offline_window_state = false;

                Map.off();
                world_map_state = false;

                Sun_window.off();
                sun_window_state = false;

                Pump_window.off();
                pump_window_state = false;

                Manager_window.off();
                managers_state = false;

                Managers_Menu_DB.off();
                managers_menu_state = false;

                SBuffList.off();
                buff_list_state = false;

                S_EverydayRewards.off();
                everyday_rewards_state = false;

                S_JewelsMenu.off();
                jewels_currency_state = false;

                S_TransmogMenuMO.off();
                transmog_menu_mo_state = false;

                SPostMenu.off();
                post_menu_state = false;

                // transmog_state is set true only after transmog_menu_mo_state has been cleared
                // above.
                Transmog_DB.on();
                transmog_state = true;
                break;

            // Selects SBuffList through the "bufflist" key. It is the only case that does not call
            // SBuffList.off().
            case "bufflist":
                game.off();
                game_state = false;

                SWaterUpgrade_DB.off();
                water_upgrade_state = false;

                SSpeedUpgrade_DB.off();
                speed_upgrade_state = false;

                Setting_Menu_DB.off();
                settings_menu_state = false;

                Donate_Menu_DB.off();
                donate_menu_state = false;

                RB_Menu_DB.off();
                rb_window_state = false;

                Chest_Menu_DB.off();
                chest_menu_state = false;

                Offline_Menu_DB.off();
                offline_window_state = false;

                Map.off();
                world_map_state = false;

                Sun_window.off();
                sun_window_state = false;

                Pump_window.off();
                pump_window_state = false;

                Manager_window.off();
                managers_state = false;

                Managers_Menu_DB.off();
                managers_menu_state = false;

                Transmog_DB.off();
                transmog_state = false;

                S_EverydayRewards.off();
                everyday_rewards_state = false;

                S_JewelsMenu.off();
                jewels_currency_state = false;

                S_TransmogMenuMO.off();
                transmog_menu_mo_state = false;

                SPostMenu.off();
                post_menu_state = false;

                // buff_list_state ends as the single true flag.
                SBuffList.on();
                buff_list_state = true;
                break;

            // Selects S_EverydayRewards through the "everydayrewards" key. All other screens,
            // including SBuffList just above, are turned off first.
            case "everydayrewards":
                game.off();
                game_state = false;

                SWaterUpgrade_DB.off();
                water_upgrade_state = false;

                SSpeedUpgrade_DB.off();
                speed_upgrade_state = false;

                Setting_Menu_DB.off();
                settings_menu_state = false;

                Donate_Menu_DB.off();
                donate_menu_state = false;

                RB_Menu_DB.off();
                rb_window_state = false;

                Chest_Menu_DB.off();
                chest_menu_state = false;

                Offline_Menu_DB.off();
                offline_window_state = false;

                Map.off();
                world_map_state = false;

                Sun_window.off();
                sun_window_state = false;

                Pump_window.off();
                pump_window_state = false;

                Manager_window.off();
                managers_state = false;

                Managers_Menu_DB.off();
                managers_menu_state = false;

                Transmog_DB.off();
                transmog_state = false;

                SBuffList.off();
                buff_list_state = false;

                S_JewelsMenu.off();
                jewels_currency_state = false;

                S_TransmogMenuMO.off();
                transmog_menu_mo_state = false;

                SPostMenu.off();
                post_menu_state = false;

                // everyday_rewards_state becomes true here and is cleared by every other case.
                S_EverydayRewards.on();
                everyday_rewards_state = true;
                break;

            // Selects S_JewelsMenu. The flag it sets, jewels_currency_state, is named differently
            // from both the key and the field.
            case "jewelsmenu":
                game.off();
                game_state = false;

                SWaterUpgrade_DB.off();
                water_upgrade_state = false;

                SSpeedUpgrade_DB.off();
                speed_upgrade_state = false;

                Setting_Menu_DB.off();
                settings_menu_state = false;

                Donate_Menu_DB.off();
                donate_menu_state = false;

                RB_Menu_DB.off();
                rb_window_state = false;

                Chest_Menu_DB.off();
                chest_menu_state = false;

                Offline_Menu_DB.off();
                offline_window_state = false;

                Map.off();
                world_map_state = false;

                Sun_window.off();
                sun_window_state = false;

                Pump_window.off();
                pump_window_state = false;

                Manager_window.off();
                managers_state = false;

                Managers_Menu_DB.off();
                managers_menu_state = false;

                Transmog_DB.off();
                transmog_state = false;

                SBuffList.off();
                buff_list_state = false;

                S_EverydayRewards.off();
                everyday_rewards_state = false;

                S_TransmogMenuMO.off();
                transmog_menu_mo_state = false;

                SPostMenu.off();
                post_menu_state = false;

                // After this line jewels_currency_state is the single true flag.
                S_JewelsMenu.on();
                jewels_currency_state = true;
                break;

            // Selects S_TransmogMenuMO. Transmog_DB is turned off here, mirroring how the
            // "transmog" case turns this screen off.
            case "transmogmenumo":
                game.off();
                game_state = false;

                SWaterUpgrade_DB.off();
                water_upgrade_state = false;

                SSpeedUpgrade_DB.off();
                speed_upgrade_state = false;

                Setting_Menu_DB.off();
                settings_menu_state = false;

                Donate_Menu_DB.off();
                donate_menu_state = false;

                RB_Menu_DB.off();
                rb_window_state = false;

                Chest_Menu_DB.off();
                chest_menu_state = false;

                Offline_Menu_DB.off();
                offline_window_state = false;

                Map.off();
                world_map_state = false;

                Sun_window.off();
                sun_window_state = false;

                Pump_window.off();
                pump_window_state = false;

                Manager_window.off();
                managers_state = false;

                Managers_Menu_DB.off();
                managers_menu_state = false;

                Transmog_DB.off();
                transmog_state = false;

                SBuffList.off();
                buff_list_state = false;

                S_EverydayRewards.off();
                everyday_rewards_state = false;

                S_JewelsMenu.off();
                jewels_currency_state = false;

                SPostMenu.off();
                post_menu_state = false;

                // transmog_menu_mo_state is set last, after transmog_state has been cleared.
                S_TransmogMenuMO.on();
                transmog_menu_mo_state = true;
                break;

            // Last case. Its off list ends with S_TransmogMenuMO because SPostMenu, which every
            // other case turns off last, is the target here.
            case "post":
                game.off();
                game_state = false;

                SWaterUpgrade_DB.off();
                water_upgrade_state = false;

                SSpeedUpgrade_DB.off();
                speed_upgrade_state = false;

                Setting_Menu_DB.off();
                settings_menu_state = false;

                Donate_Menu_DB.off();
                donate_menu_state = false;

                RB_Menu_DB.off();
                rb_window_state = false;

                Chest_Menu_DB.off();
                chest_menu_state = false;

                Offline_Menu_DB.off();
                offline_window_state = false;

                Map.off();
                world_map_state = false;

                Sun_window.off();
                sun_window_state = false;

                Pump_window.off();
                pump_window_state = false;

                Manager_window.off();
                managers_state = false;

                Managers_Menu_DB.off();
                managers_menu_state = false;

                Transmog_DB.off();
                transmog_state = false;

                SBuffList.off();
                buff_list_state = false;

                S_EverydayRewards.off();
                everyday_rewards_state = false;

                S_JewelsMenu.off();
                jewels_currency_state = false;

                S_TransmogMenuMO.off();
                transmog_menu_mo_state = false;

                // post_menu_state becomes the single true flag, and the switch ends with no
                // fall-through or default.
                SPostMenu.on();
                post_menu_state = true;
                break;

        }

    }

    /// <summary>
    /// Unity calls Awake once, when the component's object first becomes active and before any
    /// Start, so the static reference is ready for Start methods elsewhere. Awake order between
    /// different components is not fixed, so other Awake methods cannot count on it. StateSwitch is
    /// not called here, so every flag stays false until other code picks a screen.
    /// </summary>
    void Awake()
    {
        // Overwrites any earlier value without a check. With two StateMachine components, calls
        // made through state_machine go to the one whose Awake ran last.
        state_machine = this;
    }
}
