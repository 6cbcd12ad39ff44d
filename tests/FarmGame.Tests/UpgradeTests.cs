using UnityEngine;
using Xunit;

public class UpgradeTests
{
    [Fact]
    public void SpeedUpgradeSpendsTheCostRaisesLevelAndIncome()
    {
        using var game = new Game();
        game.Model.gold = 15;
        game.Run("call StateMachine.StateSwitch speed");
        Assert.True(game.Model.spui_tabs_go[0].activeSelf);
        Assert.False(game.Model.spui_tabs_go[1].activeSelf);
        Assert.Equal("10", game.Model.spui_tabs_cost_text[0].text);
        Assert.Equal(Color.white, game.Model.spui_tabs_images[0].color);

        game.Run("call Controller.Upgrade 0\ncall Controller.Upgrade 0");
        Assert.Equal(5, game.Model.gold, 3);
        Assert.Equal(1, game.Model.mo_speed_level[0, 0]);
        Assert.Equal(10, game.Model.mo_speed_upgrade_accumulated_funds[0, 0], 3);
        Assert.Equal("11", game.Model.spui_tabs_cost_text[0].text);
        Assert.Equal(Color.gray, game.Model.spui_tabs_images[0].color);

        game.Run("call StateMachine.StateSwitch game\nwait 6");
        Assert.Equal(110, game.Model.mo_gold_collected[0, 0], 3);
    }

    [Fact]
    public void SpeedUpgradeStopsAtTheCap()
    {
        using var game = new Game();
        game.Model.mo_speed_level[0, 0] = 600;
        game.Model.gold = 1e300;
        game.Run("call StateMachine.StateSwitch speed\ncall Controller.Upgrade 0");
        Assert.Equal(600, game.Model.mo_speed_level[0, 0]);
        Assert.Equal("MAX", game.Model.spui_tabs_cost_text[0].text);
        Assert.Equal(1f, game.Model.spui_tabs_progressbar_images[0].fillAmount);
    }

    [Fact]
    public void HoldingASpeedTabRepeatsTheUpgradeFasterOverTime()
    {
        using var game = new Game();
        game.Model.gold = 1e6;
        game.Run("call StateMachine.StateSwitch speed\ncall spui_tabs_view[0].OnPointerEnter\nwait 1");
        int first = game.Model.mo_speed_level[0, 0];
        game.Run("wait 2");
        int next = game.Model.mo_speed_level[0, 0] - first;
        game.Run("call spui_tabs_view[0].OnPointerExit\nwait 1");
        // one upgrade on entering, the next after the 0.7 s delay, then each 0.1 s sooner
        Assert.Equal(2, first);
        Assert.True(next > 2 * first);
        Assert.Equal(first + next, game.Model.mo_speed_level[0, 0]);
    }

    [Fact]
    public void LevelUpgradeBuildsThenRaisesLevelAndReturnsTheSpeedFunds()
    {
        using var game = new Game();
        game.Model.gold = 999;
        game.Run("call StateMachine.StateSwitch water\ncall Controller.BuyWaterUpgrade 0");
        Assert.False(game.Model.waui_building_isBuyed[0, 0]);
        Assert.Equal("Not enough gold", game.Model.ui_info_window_text.text);
        Assert.True(game.Model.ui_info_window_go.activeSelf);
        Assert.Equal("1.000", game.Model.waui_tabs_cost_text[0].text);

        game.Model.gold = 1000;
        game.Model.mo_speed_level[0, 0] = 4;
        game.Model.mo_speed_upgrade_accumulated_funds[0, 0] = 50;
        game.Run("call Controller.BuyWaterUpgrade 0\nwait 2");
        Assert.True(game.Model.waui_building_isBuyed[0, 0]);
        Assert.Equal(180 - 1, game.Model.waui_building_cooldown[0, 0]);
        Assert.StartsWith("3min", game.Model.waui_tabs_description_text[0].text);
        Assert.True(game.Model.waui_tabs_buttons_go[0].activeSelf);
        Assert.Equal(1f, game.Model.waui_tabs_view[0].transform.rotation.w, 4);

        game.Model.water = 200;
        game.Run("call Controller.WaterUpgradeCDReduce 0\nwait 1.1");
        Assert.Equal(21, game.Model.water);
        Assert.Equal(1, game.Model.mo_objects_level[0, 0]);
        Assert.False(game.Model.waui_building_isBuyed[0, 0]);
        Assert.Equal(1050, game.Model.gold);
        Assert.Equal(0, game.Model.mo_speed_level[0, 0]);
    }

    [Fact]
    public void LongBuildsAreCutByHalfAnHourOfWaterAtATime()
    {
        using var game = new Game();
        game.Model.waui_building_isBuyed[0, 0] = true;
        game.Model.waui_building_cooldown[0, 0] = 4000;
        game.Model.water = 1799;
        game.Run("call Controller.WaterUpgradeCDReduce 0");
        Assert.Equal(4000, game.Model.waui_building_cooldown[0, 0]);
        game.Model.water = 2000;
        game.Run("call Controller.WaterUpgradeCDReduce 0");
        Assert.Equal(2200, game.Model.waui_building_cooldown[0, 0]);
        Assert.Equal(200, game.Model.water, 3);
    }
}
