using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ManagerTests
{
    static Game WithTwoTiles(double gold)
    {
        var game = new Game();
        game.Model.gold = 1000 + gold;
        game.Run("tap mo_main_go[1]");
        return game;
    }

    [Fact]
    public void ManagerTabsShowOverBoughtTiles()
    {
        using var game = WithTwoTiles(0);
        game.Run("call Controller.ManagerMenuOpen_Btn");
        Assert.True(game.States.managers_state);
        Assert.True(game.Model.manui_tabs_go[0].activeSelf);
        Assert.True(game.Model.manui_tabs_go[1].activeSelf);
        Assert.False(game.Model.manui_tabs_go[2].activeSelf);
        Assert.Equal("Hire", game.Model.manui_tabs_status_text[1].text);
    }

    [Fact]
    public void HiringFillsTheSelectedTileThenTheFreeList()
    {
        using var game = WithTwoTiles(11000);
        game.Run("call Controller.ManagerMenuOpen_Btn\ncall Controller.SelectManagerPlaceAndOpenManagerMenu 1");
        Assert.True(game.States.managers_menu_state);
        Assert.False(game.Model.manmenu_selected_main_go.activeSelf);
        Assert.Equal("<sprite=0> 1.000", game.Model.manmenu_hire_cost_text.text);

        game.Run("call Controller.BuyManager");
        var hired = game.Model.managers_in_objects[1, 0];
        Assert.NotNull(hired);
        Assert.Equal(1, hired.id_object);
        Assert.True(game.Model.manmenu_selected_main_go.activeSelf);
        Assert.Equal("Lvl. 1", game.Model.manmenu_selected_level_text.text);

        game.Run("call Controller.BuyManager");
        Assert.Equal(0, game.Model.gold);
        Assert.Equal(2, game.Model.managers_count);
        Assert.Equal(1, game.Model.managers_unemployed);
        Assert.Equal(999, game.Model.manmenu_unsel_manmodels[0].id_object);
        Assert.True(game.Model.manmenu_unsel_tabs_go[0].activeSelf);
        Assert.False(game.Model.manmenu_unsel_tabs_go[1].activeSelf);

        game.Run("call Controller.BuyManager");
        Assert.Equal(2, game.Model.managers_count);
        Assert.Equal("Not enough gold", game.Model.ui_info_window_text.text);

        for (int n = 1; n < 48; n++)
        {
            game.Model.managers_buyed_count = n;
            Assert.True(game.Controller.Manager_Price() > game.Model.managers_cost[n - 1]);
        }
    }

    [Fact]
    public void NoHiringPastFortyEightManagers()
    {
        using var game = WithTwoTiles(1e60);
        game.Model.managers_count = 48;
        game.Run("call Controller.SelectManagerPlaceAndOpenManagerMenu 0\ncall Controller.BuyManager");
        Assert.Null(game.Model.managers_in_objects[0, 0]);
        Assert.Equal(1e60, game.Model.gold);
    }

    [Fact]
    public void LevelUpUnselectSelectAndDelete()
    {
        using var game = WithTwoTiles(11000);
        game.Model.exp_level = 5;
        game.Run("call Controller.SelectManagerPlaceAndOpenManagerMenu 0\ncall Controller.BuyManager\ncall Controller.BuyManager");
        var first = game.Model.managers_in_objects[0, 0];
        var second = game.Model.manmenu_unsel_manmodels[0];

        game.Run("call Controller.ManagerLevelUp");
        Assert.Equal(2, first.level);
        Assert.Equal(3, game.Model.exp_level);

        game.Run("call Controller.UnselectManager");
        Assert.Null(game.Model.managers_in_objects[0, 0]);
        Assert.Equal(2, game.Model.managers_unemployed);
        Assert.Equal(999, first.id_object);

        int index = game.Model.manmenu_unsel_manmodels.IndexOf(second);
        game.Model.manmenu_unsel_tab_button_view[index].gameObject.GetComponent<UnityEngine.UI.Button>().onClick.Invoke();
        Assert.Same(second, game.Model.managers_in_objects[0, 0]);
        Assert.Equal(0, second.id_object);
        Assert.Equal(1, game.Model.managers_unemployed);

        game.Run("call manmenu_delete_button_view[0].SelectForDelete\ncall Controller.ManagerDeleteWindowOpenAndClose");
        Assert.True(game.Model.manmenu_delete_window_go.activeSelf);
        game.Run("call Controller.ManagerDeleteAccept");
        Assert.False(game.Model.manmenu_delete_window_go.activeSelf);
        Assert.DoesNotContain(first, game.Model.managers);
        Assert.Equal(1, game.Model.managers_count);
        Assert.Equal(0, game.Model.managers_unemployed);
        Assert.Equal("<sprite=0> 10.000", game.Model.manmenu_hire_cost_text.text);
    }

    [Fact]
    public void ManagerRaisesIncomeAndKeepsTheTileProducing()
    {
        using var game = WithTwoTiles(1000);
        game.Run("call Controller.SelectManagerPlaceAndOpenManagerMenu 0\ncall Controller.BuyManager\ncall StateMachine.StateSwitch game\nwait 1");
        var manager = game.Model.managers_in_objects[0, 0];
        float modifier = (new[] { 1f, 1.3f, 1.75f, 2f }[manager.type_id] * 10f + 100f) / 100f;
        Assert.Equal(100 * modifier, game.Model.united_income[0, 0], 2);
        game.Run("wait 30");
        Assert.True(game.Model.mo_gold_collected[0, 0] > 3 * game.Model.united_income[0, 0]);

        game.Run("call Controller.UnselectManager");
        Assert.Equal(100, game.Model.united_income[0, 0], 2);
    }

    [Fact]
    public void FreeManagersTabsFollowTheListRowByRowAndByJumps()
    {
        using var game = WithTwoTiles(1e60);
        // the list as the scene lays it out: 1000 high, four rows in view, so rows are 222.5 + 22 apart, the first at 511
        var scroll = new GameObject("manmenu_unsel_list").AddComponent<SmartScrollController>();
        scroll.items_showed_vertical = 4;
        scroll.items_showed_horisontal = 1;
        scroll.parrent = (RectTransform)new GameObject("manmenu_unsel_view").transform;
        scroll.parrent.rect = new Rect { width = 500, height = 1000 };
        scroll.parrent_sr = scroll.parrent.gameObject.AddComponent<ScrollRect>();
        game.Model.manmenu_unsel_smart_scroll = scroll;
        game.Run("wait 0.05\ncall Controller.SelectManagerPlaceAndOpenManagerMenu 0" + string.Concat(Enumerable.Repeat("\ncall Controller.BuyManager", 11)));
        Assert.Equal(10, game.Model.managers_unemployed);

        foreach (var (y, first) in new[] { (511 + 244.5f + 1, 1), (511 + 4 * 244.5f + 1, 4), (0f, 0) })
        {
            ((RectTransform)scroll.transform).anchoredPosition = new Vector2(0, y);
            scroll.parrent_sr.onValueChanged.Invoke(new Vector2(0, y));
            var ids = game.Model.manmenu_tabs_ids;
            Assert.Equal(Enumerable.Range(first, 5), ids.OrderBy(i => i));
            for (int t = 0; t < 5; t++)
            {
                Assert.Equal(-(244.5f * ids[t] + 22), game.Model.manmenu_unsel_tabs_rt[t].anchoredPosition.y, 2);
                Assert.Equal(ids[t], game.Model.manmenu_unsel_tab_button_view[t].man_id);
            }
        }
    }

    [Fact]
    public void SkillRunsThenCoolsDownThenIsReadyAgain()
    {
        using var game = WithTwoTiles(1000);
        game.Run("call Controller.SelectManagerPlaceAndOpenManagerMenu 0\ncall Controller.BuyManager\ncall StateMachine.StateSwitch game");
        game.Run("call Controller.ManagerSkillActivate 0\nwait 1.1");
        Assert.True(game.Model.managers_skill_isActive[0, 0]);
        Assert.True(game.Model.moview_manager_skilltimer_go[0].activeSelf);
        Assert.Equal(new[] { 180, 300, 600 }[game.Model.managers_in_objects[0, 0].type_id] - 1, game.Model.managers_skill_timers[0, 0]);

        game.Model.managers_skill_timers[0, 0] = 2;
        game.Run("wait 2.2");
        Assert.False(game.Model.managers_skill_isActive[0, 0]);
        Assert.InRange(game.Model.managers_skill_cd_timers[0, 0], 590, 599);
        Assert.Equal(UnityEngine.Color.red, game.Model.moview_manager_skilltimer_text[0].color);

        game.Model.managers_skill_cd_timers[0, 0] = 2;
        game.Run("wait 2.2");
        Assert.True(game.Model.managers_skill_isReady[0, 0]);
        Assert.True(game.Model.moview_manager_skill_go[0].activeSelf);
        Assert.False(game.Model.moview_manager_skilltimer_go[0].activeSelf);
    }

    [Fact]
    public void SkillsOfOtherFarmsCountDownToo()
    {
        using var game = new Game();
        game.Model.managers_skill_isActive[3, 2] = true;
        game.Model.managers_skill_timers[3, 2] = 3;
        game.Run("wait 5");
        Assert.False(game.Model.managers_skill_isActive[3, 2]);
        Assert.InRange(game.Model.managers_skill_cd_timers[3, 2], 595, 599);
    }
}
