using Xunit;

public class BoosterTests
{
    [Fact]
    public void JewelsBuyABoosterThatThenDoublesIncomeForItsTime()
    {
        using var game = new Game();
        game.Model.jewels = 150;
        game.Run("call StateMachine.StateSwitch jewelsmenu");
        Assert.Equal("<sprite=2> 100", game.Model.upg_jewels_button_texts[0].text);
        Assert.Equal("30min", game.Model.upg_jewels_duration_texts[0].text);

        game.Run("call Controller.BuyOrUseBoost 1");
        Assert.Equal("Not enough jewels", game.Model.ui_info_window_text.text);
        Assert.Null(game.Model.upg_accept_label_text.text);

        game.Run("call Controller.BuyOrUseBoost 0");
        Assert.True(game.Model.upg_accept_window_go.activeSelf);
        Assert.Equal("Buy", game.Model.upg_accept_label_text.text);
        game.Run("call Controller.JewelsDialogWindowAcceptButton");
        Assert.Equal(50, game.Model.jewels);
        Assert.Equal(1, game.Model.boosters_count[0]);
        Assert.Equal("1 pcs", game.Model.upg_jewels_button_texts[0].text);
        Assert.False(game.Model.upg_accept_window_go.activeSelf);

        game.Run("call Controller.BuyOrUseBoost 0");
        Assert.Equal("Use", game.Model.upg_accept_label_text.text);
        game.Run("call Controller.JewelsDialogWindowAcceptButton\ncall StateMachine.StateSwitch game\nwait 1.1");
        Assert.Equal(0, game.Model.boosters_count[0]);
        Assert.Equal(200, game.Model.united_income[0, 0]);
        Assert.True(game.Model.buffbar_go.activeSelf);
        Assert.Equal("Income: x2", game.Model.buffbar_description_text.text);
        Assert.Equal("29:59", game.Model.buffbar_timer_text.text);

        game.Run("call StateMachine.StateSwitch bufflist\nwait 1.1");
        Assert.Equal("[+2] x2 income", game.Model.bufflist_buffs_text[0].text);
        Assert.Equal("29:58", game.Model.bufflist_timers_text[0].text);
        Assert.False(game.Model.bufflist_buffs_text_go[1].activeSelf);

        game.Model.boost_timers[0] = 1;
        game.Run("call StateMachine.StateSwitch game\nwait 3");
        Assert.False(game.Model.boost_isActive[0]);
        Assert.Equal(100, game.Model.united_income[0, 0]);
        Assert.False(game.Model.buffbar_go.activeSelf);
    }

    [Fact]
    public void InstantBoostersPayIncomeAtOnce()
    {
        using var game = new Game();
        game.Model.boosters_count[9] = 1;
        game.Model.boosters_count[13] = 1;
        game.Run("call StateMachine.StateSwitch jewelsmenu\ncall Controller.BuyOrUseBoost 9");
        Assert.Equal("<sprite=0> 36.000", game.Model.upg_accept_description_text.text);
        game.Run("call Controller.JewelsDialogWindowAcceptButton\ncall Controller.BuyOrUseBoost 13\ncall Controller.JewelsDialogWindowAcceptButton");
        Assert.Equal(36000 + 1800, game.Model.gold);
        Assert.Equal(0, game.Model.boosters_count[9]);
    }
}
