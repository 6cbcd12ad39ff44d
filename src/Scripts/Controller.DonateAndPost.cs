/*
 * Shows and fills the two-offer booster pack window, credits store purchases by product id,
 * toggles the mailbox, and runs the postman delivery flow. For the postman, five different
 * delivery types are rolled into pm_delivery_saves from weighted number ranges. PostDeliveryInit
 * then shows one of three screens: a countdown, the five choice tabs, or an accept button.
 * PostDeliveryStart stores the chosen type and its wait time and redraws the menu.
 * PostDeliveryAccept starts a reward coroutine and clears pm_delivery_saves[0], so the next
 * PostDeliveryInit rolls a fresh set. The reward coroutines grant items tab by tab and then switch
 * the state machine back to "game".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;
public partial class Controller : MonoBehaviour
{
    /// <summary>
    /// Only id 0 and 1 fill texts; any other id skips both branches but is still used below as an
    /// index into the button and sprite arrays. The tab amounts and jewel figures are literal
    /// strings that mirror what DonateAddProduct grants for "sp" and "sap" (boosters 3, 5, 7 twice,
    /// 8 once and 2000 jewels; boosters 4, 6, 7 three times, 8 twice and 5000 jewels). Changing one
    /// side does not update the other.
    /// </summary>
    public void DonateMenuLoadPack(int id)
    {
        if (id == 0)
        {
            Model.model.dm_label_text.text = Model.model.tr_data[200];
            Model.model.dm_main_offer_text.text = Model.model.tr_data[204];
            Model.model.dm_special_text.text = Model.model.tr_data[202];
                Model.model.dm_tabs_text[0].text = "x2";
                Model.model.dm_tabs_images[0].sprite = Model.model.upg_jewels_boosters_sprites[3];
                Model.model.dm_tabs_text[1].text = "x2";
                Model.model.dm_tabs_images[1].sprite = Model.model.upg_jewels_boosters_sprites[5];
                Model.model.dm_tabs_text[2].text = "x2";
                Model.model.dm_tabs_images[2].sprite = Model.model.upg_jewels_boosters_sprites[7];
                Model.model.dm_tabs_text[3].text = "x1";
                Model.model.dm_tabs_images[3].sprite = Model.model.upg_jewels_boosters_sprites[8];
                Model.model.dm_tabs_text[4].text = "<sprite=2> 2.000";
            Model.model.dm_buy_button_go[1].SetActive(false);
            // задаем цены покупок
            if (Model.model.boostersinfo_packs_cost[id] != null) Model.model.dm_buy_button_text[id].text = Model.model.boostersinfo_packs_cost[id];
        }
        else
        if (id == 1)
        {

            Model.model.dm_label_text.text = Model.model.tr_data[201];
            Model.model.dm_main_offer_text.text = Model.model.tr_data[204];
            Model.model.dm_special_text.text = Model.model.tr_data[203];
                Model.model.dm_tabs_text[0].text = "x3";
                Model.model.dm_tabs_images[0].sprite = Model.model.upg_jewels_boosters_sprites[4];
                Model.model.dm_tabs_text[1].text = "x3";
                Model.model.dm_tabs_images[1].sprite = Model.model.upg_jewels_boosters_sprites[6];
                Model.model.dm_tabs_text[2].text = "x3";
                Model.model.dm_tabs_images[2].sprite = Model.model.upg_jewels_boosters_sprites[7];
                Model.model.dm_tabs_text[3].text = "x2";
                Model.model.dm_tabs_images[3].sprite = Model.model.upg_jewels_boosters_sprites[8];
                Model.model.dm_tabs_text[4].text = "<sprite=2> 5.000";
            // Same as for pack 0: the other pack's button is hidden so only this id's button is
            // left visible.
            Model.model.dm_buy_button_go[0].SetActive(false);
            // задаем цены покупок
            if (Model.model.boostersinfo_packs_cost[id] != null) Model.model.dm_buy_button_text[id].text = Model.model.boostersinfo_packs_cost[id];
        }
        Model.model.dm_buy_button_go[id].SetActive(true);
        Model.model.dm_main_window_image.sprite = Model.model.dmm_main_window_sprite[id];
        // All five tab backgrounds take the same sprite, chosen by the pack id.
        for (int i = 0; i < 5; i++)
        {
            Model.model.dm_tabs_tab_images[i].sprite = Model.model.dmm_tabs_sprites[id];
        }
        // The window, its exit button and dark_back are shown together; DonateMenuPackClose hides
        // exactly these three.
        Model.model.dm_main_go.SetActive(true);
        Model.model.dm_exit_button_go.SetActive(true);
        Model.model.dark_back.SetActive(true);
    }
    /// <summary>
    /// Texts, sprites and buy-button states are left as they are; the next DonateMenuLoadPack
    /// overwrites them.
    /// </summary>
    public void DonateMenuPackClose()
    {
        Model.model.dm_main_go.SetActive(false);
        Model.model.dm_exit_button_go.SetActive(false);
        Model.model.dark_back.SetActive(false);
    }
    /// <the purchase and the purchase-giveway code is below>
    // give purchased services to the player
    public void DonateAddProduct(string id)
    {
        // Ids are checked one after another, and an unknown id changes nothing. The jewels1 to
        // jewels4 ids add dm_jewels_giveway[0..3] and do not call ModelSaveSave here, while the
        // two pack ids save straight away.
        if (id == "jewels1")
        {
            Model.model.jewels += Model.model.dm_jewels_giveway[0];
        }
        if (id == "jewels2")
        {
            Model.model.jewels += Model.model.dm_jewels_giveway[1];
        }
        if (id == "jewels3")
        {
            Model.model.jewels += Model.model.dm_jewels_giveway[2];
        }
        if (id == "jewels4")
        {
            Model.model.jewels += Model.model.dm_jewels_giveway[3];
        }
        if (id == "sp")
        {
            // Both packs set the same flag, so buying one pack after the other leaves it true and
            // adds both sets of items.
            Model.model.buff_donate_x2_isBuyed = true;
            Model.model.jewels += 2000;
            Model.model.boosters_count[3] += 2;
            Model.model.boosters_count[5] += 2;
            Model.model.boosters_count[7] += 2;
            Model.model.boosters_count[8] += 1;
            // Saving here makes the granted jewels, boosters and flag part of the saved model as
            // soon as the pack is credited.
            Model.model.ModelSaveSave();
        }
        if (id == "sap")
        {
            Model.model.buff_donate_x2_isBuyed = true;
            Model.model.jewels += 5000;
            Model.model.boosters_count[4] += 3;
            Model.model.boosters_count[6] += 3;
            Model.model.boosters_count[7] += 3;
            Model.model.boosters_count[8] += 2;
            Model.model.ModelSaveSave();
        }
    }
    /// <summary>
    /// The body is empty, so calling this has no effect.
    /// </summary>
    public void DonateDontAddProduct(int i)
    {
    }
    // The purchase is successful
    public void PrePurchaseCompl(PurchaseEventArgs args)
    {
        // The product definition id from Unity IAP is compared as an exact string in
        // DonateAddProduct, so store product ids must match those literals.
        DonateAddProduct(args.purchasedProduct.definition.id); // give a purchased service
    }
    // mailbox period control
    private void MailboxUpdate()
    {
        // Mailbox visibility follows mo_spawn_positions[2, 0] each time this runs.
        if (Model.model.mo_spawn_positions[2, 0])
        {
            Model.model.mailbox_main_go.SetActive(true);
        }
        else
        {
            Model.model.mailbox_main_go.SetActive(false);
        }
    }
    // converts a rolled number into a delivery type
    private int RandomGenerTile(int _value)
    {
        // Low types get wide ranges and high types narrow ones: types 1 to 5 take 20 values each
        // (0 to 99), 6 to 8 take 10, 9 to 11 take 5, 12 takes 3, and 13 takes 148 to 150. For
        // example, 137 gives type 10. Values below 0 or above 150 fall through to type 1.
        if (_value >= 0 && _value < 20) return 1;
        if (_value >= 20 && _value < 40) return 2;
        if (_value >= 40 && _value < 60) return 3;
        if (_value >= 60 && _value < 80) return 4;
        if (_value >= 80 && _value < 100) return 5;
        if (_value >= 100 && _value < 110) return 6;
        if (_value >= 110 && _value < 120) return 7;
        if (_value >= 120 && _value < 130) return 8;
        if (_value >= 130 && _value < 135) return 9;
        if (_value >= 135 && _value < 140) return 10;
        if (_value >= 140 && _value < 145) return 11;
        if (_value >= 145 && _value < 148) return 12;
        if (_value >= 148 && _value <= 150) return 13;
        return 1;
    }
    // postman appears menu init
    public void PostDeliveryMenuInit()
    {
        // now for the menu generation of the symptoms, we use a separate range system for chances to appear particular task
        post_roll = UnityEngine.Random.Range(0, percent_max);
        // Random.Range with ints excludes its upper bound, so this draws 0 to percent_max minus 1
        // across the whole table.
        Model.model.pm_delivery_saves[0] = RandomGenerTile(post_roll);
        // rolling the next ones
        for (int i = 0; i < percent_max; i++)
        {
            post_roll = UnityEngine.Random.Range(0, percent_max);
            int _rand = RandomGenerTile(post_roll);
            if (_rand != Model.model.pm_delivery_saves[0])
            {
                Model.model.pm_delivery_saves[1] = _rand;
                break;
            }
        }
        for (int i = 0; i < percent_max; i++)
        {
            // Draws 0 to 143, so this slot can only receive types 1 to 11.
            post_roll = UnityEngine.Random.Range(0, 144);
            int _rand = RandomGenerTile(post_roll);
            // The non-short-circuit & evaluates every comparison, but the boolean result is the
            // same as with &&.
            if (_rand != Model.model.pm_delivery_saves[0] & _rand != Model.model.pm_delivery_saves[1])
            {
                Model.model.pm_delivery_saves[2] = _rand;
                break;
            }
        }
        for (int i = 0; i < percent_max; i++)
        {
            // Draws 20 to 149, which maps to types 2 to 13.
            post_roll = UnityEngine.Random.Range(20, 150);
            int _rand = RandomGenerTile(post_roll);
            if (_rand != Model.model.pm_delivery_saves[0] & _rand != Model.model.pm_delivery_saves[1] & _rand != Model.model.pm_delivery_saves[2])
            {
                Model.model.pm_delivery_saves[3] = _rand;
                break;
            }
        }
        for (int i = 0; i < percent_max; i++)
        {
            // Draws 40 to 149, which maps to types 3 to 13. It still needs a type different from
            // all four earlier slots.
            post_roll = UnityEngine.Random.Range(40, 150);
            int _rand = RandomGenerTile(post_roll);
            if (_rand != Model.model.pm_delivery_saves[0] & _rand != Model.model.pm_delivery_saves[1] & _rand != Model.model.pm_delivery_saves[2] & _rand != Model.model.pm_delivery_saves[3])
            {
                Model.model.pm_delivery_saves[4] = _rand;
                break;
            }
        }
    }
    // postman main menu UI init
    public void PostDeliveryInit()
    {
        // main postman menu UI init
        Model.model.pr_main_go.SetActive(false);
        // Labels are reset and all five reward tabs are hidden before the screen for the current
        // state is chosen.
        Model.model.post_main_accept_button_text.text = Model.model.tr_data[129];
            for (int i = 0; i < 5; i++)
            {
                Model.model.post_tabs_button_text[i].text = Model.model.tr_data[129];
                Model.model.pr_rewards_tabs_go[i].SetActive(false);
            }
        Model.model.post_menu_label_text.text = Model.model.tr_data[123];
        Model.model.post_tabsfield_label_text.text = Model.model.tr_data[124];
        // Now it could be that the postman is not coming now, so we show the remaining time left before get him again
        if (Model.model.pm_delivery_saves[0] == 0)
        {
            // A zero in slot 0 means no set has been rolled yet or the last delivery was accepted,
            // so five new types are rolled.
            PostDeliveryMenuInit();
        }
        // There are three screens: time left shows the countdown; no time left with a delivery
        // done shows the accept button; no time left without one shows the choice tabs.
        if (Model.model.pm_time_remaining <= 0)
        {
            // With the delivered flag set, the timer area shows tr_data[114] in place of a time,
            // and only the accept button can be used.
            if (Model.model.pm_isDeliveredM)
            {
                Model.model.post_main_tabs_field_go.SetActive(false);
                Model.model.post_main_timer_go.SetActive(true);
                Model.model.post_main_timer_text.text = Model.model.tr_data[114];
                Model.model.post_main_accept_button_go.SetActive(true);
            }
            else
            {
                Model.model.post_main_timer_go.SetActive(false);
                Model.model.post_main_accept_button_go.SetActive(false);
                Model.model.post_main_tabs_field_go.SetActive(true);
                for (int i = 0; i < 5; i++)
                {
                    // Each tab is built from the type stored in its slot and its own position 0 to
                    // 4.
                    TabContanerInit(Model.model.pm_delivery_saves[i], i);
                }
            }
        }
        else
        {
            // normalizeTime turns the remaining time into the countdown text.
            Model.model.post_main_timer_text.text = normalizeTime(Model.model.pm_time_remaining);
            Model.model.post_main_tabs_field_go.SetActive(false);
            Model.model.post_main_accept_button_go.SetActive(false);
            Model.model.post_main_timer_go.SetActive(true);
        }
    }
    // postman wating
    private void PostDeliveryTimerPost()
    {
        // Only refreshes the countdown text while no delivery is marked done. It reads
        // pm_time_remaining but never changes it.
        if (!Model.model.pm_isDeliveredM)
        {
            Model.model.post_main_timer_text.text = normalizeTime(Model.model.pm_time_remaining);
        }
    }
    public void PostDeliveryStart(int id)
    {
        // id is the tab position 0 to 4. The stored type (1 to 13) is then used as the index into
        // pm_delivery_times_by_type.
        Model.model.pm_delivery_type_accepted = Model.model.pm_delivery_saves[id];
        Model.model.pm_time_remaining = Model.model.pm_delivery_times_by_type[Model.model.pm_delivery_type_accepted];
        // Redrawing after setting the time sends PostDeliveryInit into its countdown branch when
        // the stored time is above zero.
        PostDeliveryInit();
    }
    public void PostDeliveryAccept()
    {
        // The post menu closes and the reward panel opens before the coroutine starts filling the
        // panel's tabs.
        Model.model.post_main_go.SetActive(false);
        Model.model.pr_main_go.SetActive(true);
        ShowRewards(Model.model.pm_delivery_type_accepted);
        // Clearing slot 0 and the delivered flag makes the next PostDeliveryInit roll new types
        // and show the choice tabs once the time is used up.
        Model.model.pm_delivery_saves[0] = 0;
        Model.model.pm_isDeliveredM = false;
    }
    void ShowRewards(int _id)
    {
        // Each type 1 to 13 starts its own coroutine. Any other value starts none, and the reward
        // panel stays open because only the coroutines close it.
        switch (_id)
        {
            case 1:
                StartCoroutine(rewards_type_01());
                break;
            case 2:
                StartCoroutine(rewards_type_02());
                break;
            case 3:
                StartCoroutine(rewards_type_03());
                break;
            case 4:
                StartCoroutine(rewards_type_04());
                break;
            case 5:
                StartCoroutine(rewards_type_05());
                break;
            case 6:
                StartCoroutine(rewards_type_06());
                break;
            case 7:
                StartCoroutine(rewards_type_07());
                break;
            case 8:
                StartCoroutine(rewards_type_08());
                break;
            case 9:
                StartCoroutine(rewards_type_09());
                break;
            case 10:
                StartCoroutine(rewards_type_10());
                break;
            case 11:
                StartCoroutine(rewards_type_11());
                break;
            case 12:
                StartCoroutine(rewards_type_12());
                break;
            case 13:
                StartCoroutine(rewards_type_13());
                break;
        }
    }

    /// <summary>
    /// rewarding and reward_i are class fields shared by every rewards coroutine. Each pass reveals
    /// one tab, grants its item and waits 0.2 s. Type 1 has two tabs, so the state switch comes
    /// about 0.2 + 0.2 + 2 = 2.4 s after the start.
    /// </summary>
    IEnumerator rewards_type_01()
    {
        rewarding = true;
        reward_i = 0;
        while (reward_i < 2)
        {
            if (reward_i == 0)
            {
                Model.model.pr_rewards_tabs_image[reward_i].sprite = Model.model.upg_jewels_boosters_sprites[0];
                Model.model.pr_rewards_tabs_text[reward_i].text = "<sprite=\"rewicons\" index=1> 1";
                // The item is granted when its tab is revealed, so a coroutine stopped early
                // grants only the tabs already shown.
                Model.model.boosters_count[0]++;
            }
            if (reward_i == 1)
            {
                Model.model.pr_rewards_tabs_image[reward_i].sprite = Model.model.sprites[0];
                Model.model.pr_rewards_tabs_text[reward_i].text = Model.model.tr_data[13];
                Model.model.boosters_count[9]++;
            }
            Model.model.pr_rewards_tabs_go[reward_i].SetActive(true);
            Model.model.pr_cr_view[reward_i].PlayOpenAnim();
            yield return new WaitForSeconds(0.2f);
            reward_i++;
        }
        // The 2 s pause keeps the filled panel on screen before it closes and play resumes.
        yield return new WaitForSeconds(2f);
        Model.model.pr_main_go.SetActive(false);
        // Control goes back to the "game" state only after all tabs are shown; rewarding is
        // cleared as the very last step.
        StateMachine.state_machine.StateSwitch("game");
        rewarding = false;
    }
    /// <summary>
    /// Same as type 1 except that the first tab is a chest, which uses chests_sprites[2] and
    /// AddChests(2, 1) with the same index.
    /// </summary>
    IEnumerator rewards_type_02()
    {
        rewarding = true;
        reward_i = 0;
        while (reward_i < 2)
        {
            if (reward_i == 0)
            {
                Model.model.pr_rewards_tabs_image[reward_i].sprite = Model.model.chests_sprites[2];
                Model.model.pr_rewards_tabs_text[reward_i].text = "<sprite=\"rewicons\" index=2> 1";
                AddChests(2, 1);
            }
            if (reward_i == 1)
            {
                Model.model.pr_rewards_tabs_image[reward_i].sprite = Model.model.sprites[0];
                Model.model.pr_rewards_tabs_text[reward_i].text = Model.model.tr_data[13];
                Model.model.boosters_count[9]++;
            }
            Model.model.pr_rewards_tabs_go[reward_i].SetActive(true);
            Model.model.pr_cr_view[reward_i].PlayOpenAnim();
            yield return new WaitForSeconds(0.2f);
            reward_i++;
        }
        yield return new WaitForSeconds(2f);
        Model.model.pr_main_go.SetActive(false);
        StateMachine.state_machine.StateSwitch("game");
        rewarding = false;
    }
    /// <summary>
    /// Same chest first tab as type 2. The second tab uses sprites[1] and raises boosters_count[13]
    /// under the same tr_data[13] label.
    /// </summary>
    IEnumerator rewards_type_03()
    {
        rewarding = true;
        reward_i = 0;
        while (reward_i < 2)
        {
            if (reward_i == 0)
            {
                Model.model.pr_rewards_tabs_image[reward_i].sprite = Model.model.chests_sprites[2];
                Model.model.pr_rewards_tabs_text[reward_i].text = "<sprite=\"rewicons\" index=2> 1";
                AddChests(2, 1);
            }
            if (reward_i == 1)
            {
                Model.model.pr_rewards_tabs_image[reward_i].sprite = Model.model.sprites[1];
                Model.model.pr_rewards_tabs_text[reward_i].text = Model.model.tr_data[13];
                Model.model.boosters_count[13]++;
            }
            Model.model.pr_rewards_tabs_go[reward_i].SetActive(true);
            Model.model.pr_cr_view[reward_i].PlayOpenAnim();
            yield return new WaitForSeconds(0.2f);
            reward_i++;
        }
        yield return new WaitForSeconds(2f);
        Model.model.pr_main_go.SetActive(false);
        StateMachine.state_machine.StateSwitch("game");
        rewarding = false;
    }
    /// <summary>
    /// Same as type 1 with booster 3 in place of booster 0 on the first tab.
    /// </summary>
    IEnumerator rewards_type_04()
    {
        rewarding = true;
        reward_i = 0;
        while (reward_i < 2)
        {
            if (reward_i == 0)
            {
                Model.model.pr_rewards_tabs_image[reward_i].sprite = Model.model.upg_jewels_boosters_sprites[3];
                Model.model.pr_rewards_tabs_text[reward_i].text = "<sprite=\"rewicons\" index=1> 1";
                Model.model.boosters_count[3]++;
            }
            if (reward_i == 1)
            {
                Model.model.pr_rewards_tabs_image[reward_i].sprite = Model.model.sprites[0];
                Model.model.pr_rewards_tabs_text[reward_i].text = Model.model.tr_data[13];
                Model.model.boosters_count[9]++;
            }
            Model.model.pr_rewards_tabs_go[reward_i].SetActive(true);
            Model.model.pr_cr_view[reward_i].PlayOpenAnim();
            yield return new WaitForSeconds(0.2f);
            reward_i++;
        }
        yield return new WaitForSeconds(2f);
        Model.model.pr_main_go.SetActive(false);
        StateMachine.state_machine.StateSwitch("game");
        rewarding = false;
    }
    /// <summary>
    /// The first tab is booster 1 and the second a chest. Unlike types 1 to 4, it has no
    /// boosters_count[9] tab.
    /// </summary>
    IEnumerator rewards_type_05()
    {
        rewarding = true;
        reward_i = 0;
        while (reward_i < 2)
        {
            if (reward_i == 0)
            {
                Model.model.pr_rewards_tabs_image[reward_i].sprite = Model.model.upg_jewels_boosters_sprites[1];
                Model.model.pr_rewards_tabs_text[reward_i].text = "<sprite=\"rewicons\" index=1> 1";
                Model.model.boosters_count[1]++;
            }
            if (reward_i == 1)
            {
                Model.model.pr_rewards_tabs_image[reward_i].sprite = Model.model.chests_sprites[2];
                Model.model.pr_rewards_tabs_text[reward_i].text = "<sprite=\"rewicons\" index=2> 1";
                AddChests(2, 1);
            }
            Model.model.pr_rewards_tabs_go[reward_i].SetActive(true);
            Model.model.pr_cr_view[reward_i].PlayOpenAnim();
            yield return new WaitForSeconds(0.2f);
            reward_i++;
        }
        yield return new WaitForSeconds(2f);
        Model.model.pr_main_go.SetActive(false);
        StateMachine.state_machine.StateSwitch("game");
        rewarding = false;
    }
    /// <summary>
    /// Types 6 to 8 reveal three tabs, about 0.6 s of reveals plus the 2 s pause.
    /// </summary>
    IEnumerator rewards_type_06()
    {
        rewarding = true;
        reward_i = 0;
        while (reward_i < 3)
        {
            if (reward_i == 0)
            {
                Model.model.pr_rewards_tabs_image[reward_i].sprite = Model.model.upg_jewels_boosters_sprites[0];
                Model.model.pr_rewards_tabs_text[reward_i].text = "<sprite=\"rewicons\" index=1> 1";
                Model.model.boosters_count[0]++;
            }
            if (reward_i == 1)
            {
                Model.model.pr_rewards_tabs_image[reward_i].sprite = Model.model.chests_sprites[2];
                Model.model.pr_rewards_tabs_text[reward_i].text = "<sprite=\"rewicons\" index=2> 1";
                AddChests(2, 1);
            }
            if (reward_i == 2)
            {
                Model.model.pr_rewards_tabs_image[reward_i].sprite = Model.model.sprites[0];
                Model.model.pr_rewards_tabs_text[reward_i].text = Model.model.tr_data[13];
                Model.model.boosters_count[9]++;
            }
            Model.model.pr_rewards_tabs_go[reward_i].SetActive(true);
            Model.model.pr_cr_view[reward_i].PlayOpenAnim();
            yield return new WaitForSeconds(0.2f);
            reward_i++;
        }
        yield return new WaitForSeconds(2f);
        Model.model.pr_main_go.SetActive(false);
        StateMachine.state_machine.StateSwitch("game");
        rewarding = false;
    }
    /// <summary>
    /// Same as type 6 with booster 1 in place of booster 0 on the first tab.
    /// </summary>
    IEnumerator rewards_type_07()
    {
        rewarding = true;
        reward_i = 0;
        while (reward_i < 3)
        {
            if (reward_i == 0)
            {
                Model.model.pr_rewards_tabs_image[reward_i].sprite = Model.model.upg_jewels_boosters_sprites[1];
                Model.model.pr_rewards_tabs_text[reward_i].text = "<sprite=\"rewicons\" index=1> 1";
                Model.model.boosters_count[1]++;
            }
            if (reward_i == 1)
            {
                Model.model.pr_rewards_tabs_image[reward_i].sprite = Model.model.chests_sprites[2];
                Model.model.pr_rewards_tabs_text[reward_i].text = "<sprite=\"rewicons\" index=2> 1";
                AddChests(2, 1);
            }
            if (reward_i == 2)
            {
                Model.model.pr_rewards_tabs_image[reward_i].sprite = Model.model.sprites[0];
                Model.model.pr_rewards_tabs_text[reward_i].text = Model.model.tr_data[13];
                Model.model.boosters_count[9]++;
            }
            Model.model.pr_rewards_tabs_go[reward_i].SetActive(true);
            Model.model.pr_cr_view[reward_i].PlayOpenAnim();
            yield return new WaitForSeconds(0.2f);
            reward_i++;
        }
        yield return new WaitForSeconds(2f);
        Model.model.pr_main_go.SetActive(false);
        StateMachine.state_machine.StateSwitch("game");
        rewarding = false;
    }
    /// <summary>
    /// Gives boosters 5 and 0, then a chest that uses index 1 for both the sprite and AddChests,
    /// where the other types use index 2.
    /// </summary>
    IEnumerator rewards_type_08()
    {
        rewarding = true;
        reward_i = 0;
        while (reward_i < 3)
        {
            if (reward_i == 0)
            {
                Model.model.pr_rewards_tabs_image[reward_i].sprite = Model.model.upg_jewels_boosters_sprites[5];
                Model.model.pr_rewards_tabs_text[reward_i].text = "<sprite=\"rewicons\" index=1> 1";
                Model.model.boosters_count[5]++;
            }
            if (reward_i == 1)
            {
                Model.model.pr_rewards_tabs_image[reward_i].sprite = Model.model.upg_jewels_boosters_sprites[0];
                Model.model.pr_rewards_tabs_text[reward_i].text = "<sprite=\"rewicons\" index=1> 1";
                Model.model.boosters_count[0]++;
            }
            if (reward_i == 2)
            {
                Model.model.pr_rewards_tabs_image[reward_i].sprite = Model.model.chests_sprites[1];
                Model.model.pr_rewards_tabs_text[reward_i].text = "<sprite=\"rewicons\" index=2> 1";
                AddChests(1, 1);
            }
            Model.model.pr_rewards_tabs_go[reward_i].SetActive(true);
            Model.model.pr_cr_view[reward_i].PlayOpenAnim();
            yield return new WaitForSeconds(0.2f);
            reward_i++;
        }
        yield return new WaitForSeconds(2f);
        Model.model.pr_main_go.SetActive(false);
        StateMachine.state_machine.StateSwitch("game");
        rewarding = false;
    }
}
