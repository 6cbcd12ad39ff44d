using System;
using Xunit;

public class BuffTests
{
    [Fact]
    public void SunAdDoublesIncomeForThreeHoursAndGivesAChest()
    {
        using var game = new Game();
        game.Run("call StateMachine.StateSwitch sun");
        Assert.Equal("Sunny day", game.Model.buffview_label_text.text);
        game.Run("call Controller.BuffActivate\nwait 0.1");
        Assert.Equal(10800, game.Model.buff_sun_timer[0]);
        Assert.Equal(1, game.Model.chests_count[0]);
        game.Run("call StateMachine.StateSwitch game\nwait 1.1");
        Assert.Equal(200, game.Model.united_income[0, 0]);
        Assert.Equal("2:59:59", game.Model.buffbar_timer_text.text);
    }

    [Fact]
    public void SunRaysBobStraightUpWhileTheySpin()
    {
        using var game = new Game();
        var rays = new UnityEngine.GameObject("sun_rays").AddComponent<SunRaysView>();
        game.Run("wait 1");
        // the first frame turns the bob up, the other 19 move 0.05 s * 7 each
        Assert.Equal(0, rays.transform.position.x, 3);
        Assert.Equal(19 * 0.05f * 7, rays.transform.position.y, 3);
    }

    [Fact]
    public void PumpAdGivesWaterAndOnlyOneAdPlaysAtATime()
    {
        using var game = new Game();
        game.Run("call StateMachine.StateSwitch pump\ncall Controller.BuffActivate\ncall Controller.BuffActivate\nwait 0.1");
        Assert.Equal(1800, game.Model.water);
        Assert.Equal(1, game.Model.chests_count[0]);
        Assert.Equal("Water pump", game.Model.buffview_label_text.text);
    }

    [Fact]
    public void OffersShowWhileAnAdIsReadyThePumpFromTileTwo()
    {
        using var game = new Game();
        game.Run("wait 11");
        Assert.True(game.Model.buff_sun_go.activeSelf);
        Assert.False(game.Model.buff_pump_go.activeSelf);
        game.Model.gold = 26000;
        game.Run("tap mo_main_go[1]\ntap mo_main_go[2]\nwait 11");
        Assert.True(game.Model.buff_pump_go.activeSelf);
        game.Run("tap buff_pump_go");
        Assert.True(game.States.pump_window_state);
    }

    [Fact]
    public void TimeAwayPaysGoldAndWaterOnceTwoObjectsStand()
    {
        using var game = new Game();
        game.RestartLater(0, TimeSpan.FromHours(1));
        Assert.True(game.States.game_state);

        game.Model.gold = 1000;
        game.Run("tap mo_main_go[1]");
        game.RestartLater(0, TimeSpan.FromHours(1));
        Assert.True(game.States.offline_window_state);
        // an hour away at 24 gold a second; the real clock adds a moment, so the leading digits and a few seconds' income
        Assert.StartsWith("<sprite=0> 86.4", game.Model.offline_farm_rewards_text.text);
        Assert.EndsWith("\n<sprite=1> 60", game.Model.offline_farm_rewards_text.text);
        game.Run("call Controller.OfflineRewardAcceptNoVideo");
        Assert.InRange(game.Model.gold, 86400, 86400 + 24 * 4);
        Assert.Equal(60, game.Model.water, 0);
        Assert.True(game.States.game_state);
    }

    [Fact]
    public void VideoDoublesTheAwayIncomeAndAResumeCountsToo()
    {
        using var game = new Game();
        game.Model.gold = 1000;
        game.Run("tap mo_main_go[1]");
        game.RestartLater(0, TimeSpan.FromHours(1));
        game.Run("call Controller.OfflineRewardsAcceptWithVideo\nwait 0.1");
        Assert.InRange(game.Model.gold, 172800, 172800 + 48 * 4);
        Assert.Equal(120, game.Model.water, 0);

        UnityEngine.PlayerPrefs.SetString("offlinefarm0", DateTime.Now.AddHours(-1).ToBinary().ToString());
        UnityEngine.Engine.Broadcast("OnApplicationPause", false);
        Assert.True(game.States.offline_window_state);
    }
}
