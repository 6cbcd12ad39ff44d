/*
 * Five coroutines each grant a fixed bundle of rewards and reveal one reward tab every 0.2
 * seconds. For each tab, the coroutine sets its icon and label, then either increments an entry of
 * Model.model.boosters_count or calls AddChests. It then activates the tab and plays its open
 * animation. After the last tab it holds for two seconds, hides pr_main_go, switches the state
 * machine to "game" and clears rewarding. Both rewarding and reward_i are fields of the partial
 * class, so two of these coroutines running at once would step the same counter.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public partial class Controller : MonoBehaviour
{
    /// <summary>
    /// Four tabs: boosters 0 and 3, then two tabs labelled with tr_data[13] that add to counters 9
    /// and 13. Tabs open at 0, 0.2, 0.4 and 0.6 s, and the loop ends after the fourth wait at 0.8
    /// s. With the 2 s hold, the state switch comes about 2.8 s after start.
    /// </summary>
    IEnumerator rewards_type_09()
    {
        // Set before the first yield, so the flag is already true on the frame the coroutine
        // starts and stays true until after the state switch.
        rewarding = true;
        // reward_i is a field, not a local, so it must be reset here; it chooses both the branch
        // and the tab slot.
        reward_i = 0;
        // The bound equals the number of tabs filled. The same index addresses
        // pr_rewards_tabs_image, pr_rewards_tabs_text, pr_rewards_tabs_go and pr_cr_view, so each
        // needs at least four entries.
        while (reward_i < 4)
        {
            if (reward_i == 0)
            {

                // The sprite index matches the boosters_count index incremented below, which pairs
                // the shown icon with the counter that grows.
                Model.model.pr_rewards_tabs_image[reward_i].sprite = Model.model.upg_jewels_boosters_sprites[0];

                // TextMeshPro inline sprite from the "rewicons" sprite asset, at index 1, followed
                // by the amount " 1". Chest tabs use index 2 instead.
                Model.model.pr_rewards_tabs_text[reward_i].text = "<sprite=\"rewicons\" index=1>"
                      + " 1";

                // The count grows as the tab is shown, not when the panel closes, so leaving the
                // coroutine early keeps rewards already revealed.
                Model.model.boosters_count[0] ++;
            }
            if (reward_i == 1)
            {

                Model.model.pr_rewards_tabs_image[reward_i].sprite = Model.model.upg_jewels_boosters_sprites[3];

                Model.model.pr_rewards_tabs_text[reward_i].text = "<sprite=\"rewicons\" index=1>"
                    + " 1";

                Model.model.boosters_count[3]++;
            }
            if (reward_i == 2)
            {
                Model.model.pr_rewards_tabs_image[reward_i].sprite = Model.model.sprites[0];
                // These tabs take their label from tr_data[13] instead of an amount string.
                Model.model.pr_rewards_tabs_text[reward_i].text = Model.model.tr_data[13];

                Model.model.boosters_count[9]++;
            }
            if (reward_i == 3)
            {
                Model.model.pr_rewards_tabs_image[reward_i].sprite = Model.model.sprites[1];
                Model.model.pr_rewards_tabs_text[reward_i].text = Model.model.tr_data[13];

                Model.model.boosters_count[13]++;
            }

            // The tab is activated only after its sprite and text are set, so it opens already
            // showing its reward.
            Model.model.pr_rewards_tabs_go[reward_i].SetActive(true);
            Model.model.pr_cr_view[reward_i].PlayOpenAnim();
            // This 0.2 s wait staggers the tabs; removing it would open them all in one frame.
            yield return new WaitForSeconds(0.2f);
            reward_i++;
        }

        // Holds the full panel on screen for two seconds before leaving.
        yield return new WaitForSeconds(2);

        // The panel is hidden before the state switch, so the "game" state starts with it closed.
        Model.model.pr_main_go.SetActive(false);
        StateMachine.state_machine.StateSwitch("game");

        // The flag is cleared only after the switch, so it covers the whole sequence, including
        // the final hold.
        rewarding = false;
    }


    /// <summary>
    /// Four tabs: boosters 3 and 5, counter 9 through the sprites[0] tab, and one chest.
    /// </summary>
    IEnumerator rewards_type_10()
    {
        rewarding = true;
        reward_i = 0;
        while (reward_i < 4)
        {
            if (reward_i == 0)
            {

                Model.model.pr_rewards_tabs_image[reward_i].sprite = Model.model.upg_jewels_boosters_sprites[3];

                Model.model.pr_rewards_tabs_text[reward_i].text = "<sprite=\"rewicons\" index=1>"
                    + " 1";

                Model.model.boosters_count[3]++;
            }
            if (reward_i == 1)
            {

                Model.model.pr_rewards_tabs_image[reward_i].sprite = Model.model.upg_jewels_boosters_sprites[5];

                Model.model.pr_rewards_tabs_text[reward_i].text = "<sprite=\"rewicons\" index=1>"
                        + " 1";

                Model.model.boosters_count[5]++;
            }
            if (reward_i == 2)
            {
                Model.model.pr_rewards_tabs_image[reward_i].sprite = Model.model.sprites[0];
                Model.model.pr_rewards_tabs_text[reward_i].text = Model.model.tr_data[13];

                Model.model.boosters_count[9]++;
            }
            if (reward_i == 3)
            {
                // The chest sprite index 2 matches the first argument passed to AddChests below.
                Model.model.pr_rewards_tabs_image[reward_i].sprite = Model.model.chests_sprites[2];

                Model.model.pr_rewards_tabs_text[reward_i].text = "<sprite=\"rewicons\" index=2>"
                    + " 1";

                // Chests go through AddChests rather than boosters_count; the arguments are 2 and
                // 1, in step with the " 1" label.
                AddChests(2, 1);
            }

            Model.model.pr_rewards_tabs_go[reward_i].SetActive(true);
            Model.model.pr_cr_view[reward_i].PlayOpenAnim();
            yield return new WaitForSeconds(0.2f);
            reward_i++;
        }

        yield return new WaitForSeconds(2);

        Model.model.pr_main_go.SetActive(false);
        // Same exit as the other coroutines: hide the panel, switch to "game", then clear
        // rewarding.
        StateMachine.state_machine.StateSwitch("game");

        rewarding = false;
    }

    /// <summary>
    /// Four tabs: boosters 7 and 5, counter 13 through the sprites[1] tab, and a chest added via
    /// AddChests(2, 1).
    /// </summary>
    IEnumerator rewards_type_11()
    {
        rewarding = true;
        reward_i = 0;
        while (reward_i < 4)
        {
            if (reward_i == 0)
            {

                Model.model.pr_rewards_tabs_image[reward_i].sprite = Model.model.upg_jewels_boosters_sprites[7];

                Model.model.pr_rewards_tabs_text[reward_i].text = "<sprite=\"rewicons\" index=1>"
                    + " 1";

                Model.model.boosters_count[7]++;
            }
            if (reward_i == 1)
            {

                Model.model.pr_rewards_tabs_image[reward_i].sprite = Model.model.upg_jewels_boosters_sprites[5];

                Model.model.pr_rewards_tabs_text[reward_i].text = "<sprite=\"rewicons\" index=1>"
                        + " 1";

                Model.model.boosters_count[5]++;
            }
            if (reward_i == 2)
            {
                Model.model.pr_rewards_tabs_image[reward_i].sprite = Model.model.sprites[1];
                Model.model.pr_rewards_tabs_text[reward_i].text = Model.model.tr_data[13];

                // The sprites[1] tab adds to counter 13, as the fourth tab of rewards_type_09
                // does.
                Model.model.boosters_count[13]++;
            }
            if (reward_i == 3)
            {
                Model.model.pr_rewards_tabs_image[reward_i].sprite = Model.model.chests_sprites[2];

                Model.model.pr_rewards_tabs_text[reward_i].text = "<sprite=\"rewicons\" index=2>"
                    + " 1";

                AddChests(2, 1);
            }

            Model.model.pr_rewards_tabs_go[reward_i].SetActive(true);
            Model.model.pr_cr_view[reward_i].PlayOpenAnim();
            yield return new WaitForSeconds(0.2f);
            reward_i++;
        }

        yield return new WaitForSeconds(2);

        Model.model.pr_main_go.SetActive(false);
        StateMachine.state_machine.StateSwitch("game");

        rewarding = false;
    }

    /// <summary>
    /// Five tabs: boosters 0, 4 and 5, a chest, and counter 9 through the sprites[0] tab. Five 0.2
    /// s waits end the loop at 1.0 s, so the switch comes about 3.0 s after start.
    /// </summary>
    IEnumerator rewards_type_12()
    {
        rewarding = true;
        reward_i = 0;
        // The bound rises to 5, so all four tab arrays need a fifth entry at index 4.
        while (reward_i < 5)
        {
            if (reward_i == 0)
            {

                Model.model.pr_rewards_tabs_image[reward_i].sprite = Model.model.upg_jewels_boosters_sprites[0];

                Model.model.pr_rewards_tabs_text[reward_i].text = "<sprite=\"rewicons\" index=1>"
                    + " 1";

                Model.model.boosters_count[0]++;
            }
            if (reward_i == 1)
            {

                Model.model.pr_rewards_tabs_image[reward_i].sprite = Model.model.upg_jewels_boosters_sprites[4];

                Model.model.pr_rewards_tabs_text[reward_i].text = "<sprite=\"rewicons\" index=1>"
                        + " 1";

                Model.model.boosters_count[4]++;
            }
            if (reward_i == 2)
            {
                Model.model.pr_rewards_tabs_image[reward_i].sprite = Model.model.upg_jewels_boosters_sprites[5];

                Model.model.pr_rewards_tabs_text[reward_i].text = "<sprite=\"rewicons\" index=1>"
                        + " 1";

                Model.model.boosters_count[5]++;
            }
            if (reward_i == 3)
            {
                Model.model.pr_rewards_tabs_image[reward_i].sprite = Model.model.chests_sprites[2];

                Model.model.pr_rewards_tabs_text[reward_i].text = "<sprite=\"rewicons\" index=2>"
                    + " 1";

                AddChests(2, 1);
            }
            if (reward_i == 4)
            {
                Model.model.pr_rewards_tabs_image[reward_i].sprite = Model.model.sprites[0];
                Model.model.pr_rewards_tabs_text[reward_i].text = Model.model.tr_data[13];

                // Here the sprites[0] tab is the last one, where the four-tab coroutines put it
                // third or fourth.
                Model.model.boosters_count[9]++;
            }

            Model.model.pr_rewards_tabs_go[reward_i].SetActive(true);
            Model.model.pr_cr_view[reward_i].PlayOpenAnim();
            yield return new WaitForSeconds(0.2f);
            reward_i++;
        }

        yield return new WaitForSeconds(2);

        Model.model.pr_main_go.SetActive(false);
        StateMachine.state_machine.StateSwitch("game");

        rewarding = false;
    }

    /// <summary>
    /// Five tabs: boosters 1, 5 and 7, a chest, and a final tr_data[13] tab.
    /// </summary>
    IEnumerator rewards_type_13()
    {
        rewarding = true;
        reward_i = 0;
        while (reward_i < 5)
        {
            if (reward_i == 0)
            {

                Model.model.pr_rewards_tabs_image[reward_i].sprite = Model.model.upg_jewels_boosters_sprites[1];

                Model.model.pr_rewards_tabs_text[reward_i].text = "<sprite=\"rewicons\" index=1>"
                    + " 1";

                Model.model.boosters_count[1]++;
            }
            if (reward_i == 1)
            {

                Model.model.pr_rewards_tabs_image[reward_i].sprite = Model.model.upg_jewels_boosters_sprites[5];

                Model.model.pr_rewards_tabs_text[reward_i].text = "<sprite=\"rewicons\" index=1>"
                        + " 1";

                Model.model.boosters_count[5]++;
            }
            if (reward_i == 2)
            {
                Model.model.pr_rewards_tabs_image[reward_i].sprite = Model.model.upg_jewels_boosters_sprites[7];

                Model.model.pr_rewards_tabs_text[reward_i].text = "<sprite=\"rewicons\" index=1>"
                        + " 1";

                Model.model.boosters_count[7]++;
            }
            if (reward_i == 3)
            {
                Model.model.pr_rewards_tabs_image[reward_i].sprite = Model.model.chests_sprites[2];

                Model.model.pr_rewards_tabs_text[reward_i].text = "<sprite=\"rewicons\" index=2>"
                    + " 1";

                AddChests(2, 1);
            }
            if (reward_i == 4)
            {
                Model.model.pr_rewards_tabs_image[reward_i].sprite = Model.model.sprites[0];
                Model.model.pr_rewards_tabs_text[reward_i].text = Model.model.tr_data[13];

                // This coroutine's sprites[0] tab increments counter 10, while rewards_type_09,
                // rewards_type_10 and rewards_type_12 increment counter 9 for the same sprite.
                Model.model.boosters_count[10]++;
            }

            Model.model.pr_rewards_tabs_go[reward_i].SetActive(true);
            Model.model.pr_cr_view[reward_i].PlayOpenAnim();
            yield return new WaitForSeconds(0.2f);
            reward_i++;
        }

        // Same two-second hold, so this coroutine also ends about 3.0 s after start.
        yield return new WaitForSeconds(2);

        Model.model.pr_main_go.SetActive(false);
        StateMachine.state_machine.StateSwitch("game");

        rewarding = false;
    }
}
