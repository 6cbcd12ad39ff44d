using System;
using System.Linq;
using Xunit;

public class PostTests
{
    static Game WithMailbox()
    {
        var game = new Game();
        game.Model.gold = 26000;
        game.Run("tap mo_main_go[1]\ntap mo_main_go[2]\nwait 1.1");
        return game;
    }

    [Fact]
    public void MailboxOpensFiveDifferentDeliveries()
    {
        using var game = new Game();
        game.Run("wait 1.1");
        Assert.False(game.Model.mailbox_main_go.activeSelf);
        game.Model.gold = 26000;
        game.Run("tap mo_main_go[1]\ntap mo_main_go[2]\nwait 1.1\ntap mailbox_main_go");
        Assert.True(game.States.post_menu_state);
        Assert.True(game.Model.post_main_tabs_field_go.activeSelf);
        var types = game.Model.pm_delivery_saves;
        Assert.All(types, t => Assert.InRange(t, 1, 13));
        Assert.Equal(5, types.Distinct().Count());
        Assert.Equal("Mail", game.Model.post_menu_label_text.text);
        Assert.Equal(game.Controller.normalizeTimeNotation(game.Model.pm_delivery_times_by_type[types[0]]), game.Model.post_tabs_time_text[0].text);
    }

    [Fact]
    public void MailListIsTallEnoughForItsRowsSpacingAndPadding()
    {
        using var game = new Game();
        var grid = game.Model.post_csvc;
        grid.rectTransform.rect = new UnityEngine.Rect { width = 600, height = 1000 };
        grid.showed_width = 1;
        grid.showed_height = 2;
        grid.height = 5;
        grid.SetSettings();
        // five rows of (1000 - 3 * 33.3) / 2 = 450, 33.3 between them, 33 above and below
        Assert.Equal(5 * 450 + 4 * 100f / 3 + 2 * 33, ((UnityEngine.RectTransform)grid.transform).sizeDelta.y, 1);
    }

    [Fact]
    public void PostCarWaitsItsOwnPauseOnEveryTrip()
    {
        using var game = new Game();
        UnityEngine.Transform At(float x) { var t = new UnityEngine.GameObject("point").transform; t.position = new UnityEngine.Vector3(x, 0, 0); return t; }
        var car = new UnityEngine.GameObject("post_car").AddComponent<PostCarView>();
        car.start_point = At(0);
        car.target_point = At(10);
        car.finish_point = At(20);
        car.pause = 2;
        car.speed = 100;
        game.Run("wait 2.8");
        // a trip takes 0.1 s to the target and 0.1 s on to the finish, so the second pause has begun
        Assert.InRange(car.pause, 1.5f, 2f);
    }

    [Fact]
    public void DeliveryCountsDownArrivesAndPaysItsRewardsOneByOne()
    {
        using var game = WithMailbox();
        game.Run("call StateMachine.StateSwitch post");
        game.Model.pm_delivery_saves[2] = 9;
        game.Run("call Controller.PostDeliveryStart 2");
        Assert.Equal(86400, game.Model.pm_time_remaining);
        Assert.Equal("1:00:00:00", game.Model.post_main_timer_text.text);
        Assert.False(game.Model.post_main_tabs_field_go.activeSelf);

        game.Model.pm_time_remaining = 4;
        game.Run("call StateMachine.StateSwitch game\nwait 4.5");
        Assert.True(game.Model.pm_isDelivered);
        game.Run("tap mailbox_main_go");
        Assert.Equal("Mail has arrived!", game.Model.post_main_timer_text.text);
        Assert.True(game.Model.post_main_accept_button_go.activeSelf);

        game.Run("call Controller.PostDeliveryAccept");
        Assert.True(game.Model.pr_main_go.activeSelf);
        Assert.Equal(1, game.Model.boosters_count[0]);
        Assert.Equal(0, game.Model.boosters_count[3]);
        game.Run("wait 3");
        Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { 0, 3, 9, 13 }.Select(i => game.Model.boosters_count[i]));
        Assert.False(game.Model.pr_main_go.activeSelf);
        Assert.True(game.States.game_state);
        Assert.False(game.Model.pm_isDelivered);
        Assert.Equal(0, game.Model.pm_delivery_saves[0]);
    }

    [Fact]
    public void EachDeliveryPaysAsManyRewardsAsItsTabShows()
    {
        using var game = WithMailbox();
        for (int type = 1; type <= 13; type++)
        {
            game.Run("call StateMachine.StateSwitch post");
            game.Controller.TabContanerInit(type, 0);
            int shown = Enumerable.Range(0, 5).Count(r => game.Model.post_rewards_tabs_go[0, r].activeSelf);
            game.Model.pm_delivery_type_accepted = type;
            game.Run("call Controller.PostDeliveryAccept\nwait 3");
            Assert.Equal(shown, game.Model.pr_rewards_tabs_go.Count(t => t.activeSelf));
        }
    }

    [Fact]
    public void TimeAwayShortensARunningDelivery()
    {
        using var game = WithMailbox();
        game.Run("call StateMachine.StateSwitch post");
        game.Model.pm_delivery_saves[0] = 1;
        game.Run("call Controller.PostDeliveryStart 0");
        game.RestartLater(0, TimeSpan.FromHours(2));
        Assert.InRange(game.Model.pm_time_remaining, 19800 - 7200 - 2, 19800 - 7200);
    }
}
