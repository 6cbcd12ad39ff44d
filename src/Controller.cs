using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public partial class Controller : MonoBehaviour
{
    IEnumerator rewards_type_09()
    {
        rewarding = true;
        AAAAAAAAAAAAAAAAi = 0;
        while (AAAAAAAAAAAAAAAAi < 4)
        {
            if (AAAAAAAAAAAAAAAAi == 0)
            {

                Model.model.pr_rewards_tabs_image[AAAAAAAAAAAAAAAAi].sprite = Model.model.upg_jewels_boosters_sprites[0];

                Model.model.pr_rewards_tabs_text[AAAAAAAAAAAAAAAAi].text = "<sprite=\"rewicons\" index=1>"
                      + " 1";

                Model.model.boosters_count[0] ++;
            }
            if (AAAAAAAAAAAAAAAAi == 1)
            {

                Model.model.pr_rewards_tabs_image[AAAAAAAAAAAAAAAAi].sprite = Model.model.upg_jewels_boosters_sprites[3];

                Model.model.pr_rewards_tabs_text[AAAAAAAAAAAAAAAAi].text = "<sprite=\"rewicons\" index=1>"
                    + " 1";

                Model.model.boosters_count[3]++;
            }
            if (AAAAAAAAAAAAAAAAi == 2)
            {
                Model.model.pr_rewards_tabs_image[AAAAAAAAAAAAAAAAi].sprite = Model.model.sprites[0];
                Model.model.pr_rewards_tabs_text[AAAAAAAAAAAAAAAAi].text = Model.model.tr_data[13];

                Model.model.boosters_count[9]++;
            }
            if (AAAAAAAAAAAAAAAAi == 3)
            {
                Model.model.pr_rewards_tabs_image[AAAAAAAAAAAAAAAAi].sprite = Model.model.sprites[1];
                Model.model.pr_rewards_tabs_text[AAAAAAAAAAAAAAAAi].text = Model.model.tr_data[13];

                Model.model.boosters_count[13]++;
            }

            Model.model.pr_rewards_tabs_go[AAAAAAAAAAAAAAAAi].SetActive(true);
            Model.model.pr_cr_view[AAAAAAAAAAAAAAAAi].PlayOpenAnim();
            yield return new WaitForSeconds(0.2f);
            AAAAAAAAAAAAAAAAi++;
        }

        yield return new WaitForSeconds(2);

        Model.model.pr_main_go.SetActive(false);
        StateMachine.state_machine.StateSwitch("game");

        rewarding = false;
    }


    IEnumerator rewards_type_10()
    {
        rewarding = true;
        AAAAAAAAAAAAAAAAi = 0;
        while (AAAAAAAAAAAAAAAAi < 4)
        {
            if (AAAAAAAAAAAAAAAAi == 0)
            {

                Model.model.pr_rewards_tabs_image[AAAAAAAAAAAAAAAAi].sprite = Model.model.upg_jewels_boosters_sprites[3];

                Model.model.pr_rewards_tabs_text[AAAAAAAAAAAAAAAAi].text = "<sprite=\"rewicons\" index=1>"
                    + " 1";

                Model.model.boosters_count[3]++;
            }
            if (AAAAAAAAAAAAAAAAi == 1)
            {

                Model.model.pr_rewards_tabs_image[AAAAAAAAAAAAAAAAi].sprite = Model.model.upg_jewels_boosters_sprites[5];

                Model.model.pr_rewards_tabs_text[AAAAAAAAAAAAAAAAi].text = "<sprite=\"rewicons\" index=1>"
                        + " 1";

                Model.model.boosters_count[5]++;
            }
            if (AAAAAAAAAAAAAAAAi == 2)
            {
                Model.model.pr_rewards_tabs_image[AAAAAAAAAAAAAAAAi].sprite = Model.model.sprites[0];
                Model.model.pr_rewards_tabs_text[AAAAAAAAAAAAAAAAi].text = Model.model.tr_data[13];

                Model.model.boosters_count[9]++;
            }
            if (AAAAAAAAAAAAAAAAi == 3)
            {
                Model.model.pr_rewards_tabs_image[AAAAAAAAAAAAAAAAi].sprite = Model.model.chests_sprites[2];

                Model.model.pr_rewards_tabs_text[AAAAAAAAAAAAAAAAi].text = "<sprite=\"rewicons\" index=2>"
                    + " 1";

                AddChests(2, 1);
            }

            Model.model.pr_rewards_tabs_go[AAAAAAAAAAAAAAAAi].SetActive(true);
            Model.model.pr_cr_view[AAAAAAAAAAAAAAAAi].PlayOpenAnim();
            yield return new WaitForSeconds(0.2f);
            AAAAAAAAAAAAAAAAi++;
        }

        yield return new WaitForSeconds(2);

        Model.model.pr_main_go.SetActive(false);
        StateMachine.state_machine.StateSwitch("game");

        rewarding = false;
    }

    IEnumerator rewards_type_11()
    {
        rewarding = true;
        AAAAAAAAAAAAAAAAi = 0;
        while (AAAAAAAAAAAAAAAAi < 4)
        {
            if (AAAAAAAAAAAAAAAAi == 0)
            {

                Model.model.pr_rewards_tabs_image[AAAAAAAAAAAAAAAAi].sprite = Model.model.upg_jewels_boosters_sprites[7];

                Model.model.pr_rewards_tabs_text[AAAAAAAAAAAAAAAAi].text = "<sprite=\"rewicons\" index=1>"
                    + " 1";

                Model.model.boosters_count[7]++;
            }
            if (AAAAAAAAAAAAAAAAi == 1)
            {

                Model.model.pr_rewards_tabs_image[AAAAAAAAAAAAAAAAi].sprite = Model.model.upg_jewels_boosters_sprites[5];

                Model.model.pr_rewards_tabs_text[AAAAAAAAAAAAAAAAi].text = "<sprite=\"rewicons\" index=1>"
                        + " 1";

                Model.model.boosters_count[5]++;
            }
            if (AAAAAAAAAAAAAAAAi == 2)
            {
                Model.model.pr_rewards_tabs_image[AAAAAAAAAAAAAAAAi].sprite = Model.model.sprites[1];
                Model.model.pr_rewards_tabs_text[AAAAAAAAAAAAAAAAi].text = Model.model.tr_data[13];

                Model.model.boosters_count[13]++;
            }
            if (AAAAAAAAAAAAAAAAi == 3)
            {
                Model.model.pr_rewards_tabs_image[AAAAAAAAAAAAAAAAi].sprite = Model.model.chests_sprites[2];

                Model.model.pr_rewards_tabs_text[AAAAAAAAAAAAAAAAi].text = "<sprite=\"rewicons\" index=2>"
                    + " 1";

                AddChests(2, 1);
            }

            Model.model.pr_rewards_tabs_go[AAAAAAAAAAAAAAAAi].SetActive(true);
            Model.model.pr_cr_view[AAAAAAAAAAAAAAAAi].PlayOpenAnim();
            yield return new WaitForSeconds(0.2f);
            AAAAAAAAAAAAAAAAi++;
        }

        yield return new WaitForSeconds(2);

        Model.model.pr_main_go.SetActive(false);
        StateMachine.state_machine.StateSwitch("game");

        rewarding = false;
    }

    IEnumerator rewards_type_12()
    {
        rewarding = true;
        AAAAAAAAAAAAAAAAi = 0;
        while (AAAAAAAAAAAAAAAAi < 5)
        {
            if (AAAAAAAAAAAAAAAAi == 0)
            {

                Model.model.pr_rewards_tabs_image[AAAAAAAAAAAAAAAAi].sprite = Model.model.upg_jewels_boosters_sprites[0];

                Model.model.pr_rewards_tabs_text[AAAAAAAAAAAAAAAAi].text = "<sprite=\"rewicons\" index=1>"
                    + " 1";

                Model.model.boosters_count[0]++;
            }
            if (AAAAAAAAAAAAAAAAi == 1)
            {

                Model.model.pr_rewards_tabs_image[AAAAAAAAAAAAAAAAi].sprite = Model.model.upg_jewels_boosters_sprites[4];

                Model.model.pr_rewards_tabs_text[AAAAAAAAAAAAAAAAi].text = "<sprite=\"rewicons\" index=1>"
                        + " 1";

                Model.model.boosters_count[4]++;
            }
            if (AAAAAAAAAAAAAAAAi == 2)
            {
                Model.model.pr_rewards_tabs_image[AAAAAAAAAAAAAAAAi].sprite = Model.model.upg_jewels_boosters_sprites[5];

                Model.model.pr_rewards_tabs_text[AAAAAAAAAAAAAAAAi].text = "<sprite=\"rewicons\" index=1>"
                        + " 1";

                Model.model.boosters_count[5]++;
            }
            if (AAAAAAAAAAAAAAAAi == 3)
            {
                Model.model.pr_rewards_tabs_image[AAAAAAAAAAAAAAAAi].sprite = Model.model.chests_sprites[2];

                Model.model.pr_rewards_tabs_text[AAAAAAAAAAAAAAAAi].text = "<sprite=\"rewicons\" index=2>"
                    + " 1";

                AddChests(2, 1);
            }
            if (AAAAAAAAAAAAAAAAi == 4)
            {
                Model.model.pr_rewards_tabs_image[AAAAAAAAAAAAAAAAi].sprite = Model.model.sprites[0];
                Model.model.pr_rewards_tabs_text[AAAAAAAAAAAAAAAAi].text = Model.model.tr_data[13];

                Model.model.boosters_count[9]++;
            }

            Model.model.pr_rewards_tabs_go[AAAAAAAAAAAAAAAAi].SetActive(true);
            Model.model.pr_cr_view[AAAAAAAAAAAAAAAAi].PlayOpenAnim();
            yield return new WaitForSeconds(0.2f);
            AAAAAAAAAAAAAAAAi++;
        }

        yield return new WaitForSeconds(2);

        Model.model.pr_main_go.SetActive(false);
        StateMachine.state_machine.StateSwitch("game");

        rewarding = false;
    }

    IEnumerator rewards_type_13()
    {
        rewarding = true;
        AAAAAAAAAAAAAAAAi = 0;
        while (AAAAAAAAAAAAAAAAi < 5)
        {
            if (AAAAAAAAAAAAAAAAi == 0)
            {

                Model.model.pr_rewards_tabs_image[AAAAAAAAAAAAAAAAi].sprite = Model.model.upg_jewels_boosters_sprites[1];

                Model.model.pr_rewards_tabs_text[AAAAAAAAAAAAAAAAi].text = "<sprite=\"rewicons\" index=1>"
                    + " 1";

                Model.model.boosters_count[1]++;
            }
            if (AAAAAAAAAAAAAAAAi == 1)
            {

                Model.model.pr_rewards_tabs_image[AAAAAAAAAAAAAAAAi].sprite = Model.model.upg_jewels_boosters_sprites[5];

                Model.model.pr_rewards_tabs_text[AAAAAAAAAAAAAAAAi].text = "<sprite=\"rewicons\" index=1>"
                        + " 1";

                Model.model.boosters_count[5]++;
            }
            if (AAAAAAAAAAAAAAAAi == 2)
            {
                Model.model.pr_rewards_tabs_image[AAAAAAAAAAAAAAAAi].sprite = Model.model.upg_jewels_boosters_sprites[7];

                Model.model.pr_rewards_tabs_text[AAAAAAAAAAAAAAAAi].text = "<sprite=\"rewicons\" index=1>"
                        + " 1";

                Model.model.boosters_count[7]++;
            }
            if (AAAAAAAAAAAAAAAAi == 3)
            {
                Model.model.pr_rewards_tabs_image[AAAAAAAAAAAAAAAAi].sprite = Model.model.chests_sprites[2];

                Model.model.pr_rewards_tabs_text[AAAAAAAAAAAAAAAAi].text = "<sprite=\"rewicons\" index=2>"
                    + " 1";

                AddChests(2, 1);
            }
            if (AAAAAAAAAAAAAAAAi == 4)
            {
                Model.model.pr_rewards_tabs_image[AAAAAAAAAAAAAAAAi].sprite = Model.model.sprites[0];
                Model.model.pr_rewards_tabs_text[AAAAAAAAAAAAAAAAi].text = Model.model.tr_data[13];

                Model.model.boosters_count[10]++;
            }

            Model.model.pr_rewards_tabs_go[AAAAAAAAAAAAAAAAi].SetActive(true);
            Model.model.pr_cr_view[AAAAAAAAAAAAAAAAi].PlayOpenAnim();
            yield return new WaitForSeconds(0.2f);
            AAAAAAAAAAAAAAAAi++;
        }

        yield return new WaitForSeconds(2);

        Model.model.pr_main_go.SetActive(false);
        StateMachine.state_machine.StateSwitch("game");

        rewarding = false;
    }
}
