using Xunit;

public class ChestTests
{
    [Fact]
    public void FirstChestIsBoughtWithGoldAtARisingPrice()
    {
        using var game = new Game();
        game.Model.gold = 100000;
        game.Run("call StateMachine.StateSwitch chest");
        Assert.Equal("<sprite=0> 100K", game.Model.chests_tab_cost_text[0].text);
        Assert.Equal("<sprite=2> 50", game.Model.chests_tab_cost_text[1].text);

        game.Run("call Controller.SelectChest 0\ncall Controller.OpenOrBuySelectedChest");
        Assert.Equal(0, game.Model.gold);
        Assert.Equal(1, game.Model.chests_count[0]);
        Assert.Equal("1", game.Model.chests_tab_count_text[0].text);
        Assert.Equal("Open", game.Model.chests_open_button_text.text);

        game.Run("call Controller.OpenOrBuySelectedChest\nwait 1\ncall Controller.OpenOrBuySelectedChest");
        Assert.Equal("<sprite=0> 10.000K", game.Model.chests_tab_cost_text[0].text);
        Assert.Equal("Not enough gold", game.Model.ui_info_window_text.text);
    }

    [Fact]
    public void OtherChestsCostJewelsAndTheTransmogChestNeedsAClosedLook()
    {
        using var game = new Game();
        game.Model.jewels = 49;
        game.Run("call StateMachine.StateSwitch chest\ncall Controller.SelectChest 1\ncall Controller.OpenOrBuySelectedChest");
        Assert.Equal(0, game.Model.chests_count[1]);
        Assert.Equal("Not enough jewels", game.Model.ui_info_window_text.text);
        game.Model.jewels = 550;
        game.Run("call Controller.OpenOrBuySelectedChest");
        Assert.Equal(1, game.Model.chests_count[1]);
        Assert.Equal(500, game.Model.jewels);

        for (int i = 12; i < 20; i++) game.Model.transmog_mo_isOpen[i] = true;
        game.Run("call Controller.SelectChest 4\ncall Controller.OpenOrBuySelectedChest");
        Assert.Equal(0, game.Model.chests_count[4]);
        Assert.Equal("All skins already unlocked", game.Model.ui_info_window_text.text);
        game.Model.transmog_mo_isOpen[19] = false;
        game.Run("call Controller.OpenOrBuySelectedChest");
        Assert.Equal(1, game.Model.chests_count[4]);
    }

    [Fact]
    public void OpeningShowsTheRewardsOneByOneAndAddsThem()
    {
        using var game = new Game();
        game.Model.chests_count[2] = 1;
        game.Run("call StateMachine.StateSwitch chest\ncall Controller.SelectChest 2\ncall Controller.OpenOrBuySelectedChest");
        Assert.Equal(0, game.Model.chests_count[2]);
        Assert.True(game.Controller.rewarding);
        Assert.True(game.Model.chests_rewards_tab_go[0].activeSelf);
        Assert.False(game.Model.chests_rewards_tab_go[1].activeSelf);
        game.Run("wait 1");
        Assert.False(game.Controller.rewarding);
        Assert.True(game.Model.chests_rewards_tab_go[3].activeSelf);
        int boosters = 0;
        foreach (int count in game.Model.boosters_count) boosters += count;
        Assert.True(game.Model.water + game.Model.expirience + game.Model.jewels + boosters > 0);
    }

    [Fact]
    public void ManagerAndTransmogChestsGiveAManagerAndALook()
    {
        using var game = new Game();
        game.Model.chests_count[3] = 1;
        game.Model.chests_count[4] = 1;
        game.Run("call StateMachine.StateSwitch chest\ncall Controller.SelectChest 3\ncall Controller.OpenOrBuySelectedChest\nwait 1");
        game.Run("call Controller.SelectChest 4\ncall Controller.OpenOrBuySelectedChest\nwait 1");
        Assert.True(game.Model.transmog_mo_isOpen[12]);
        Assert.Single(game.Model.managers);
        Assert.Equal(3, game.Model.managers[0].type_id);
        game.Restart();
        Assert.Single(game.Model.managers);
        Assert.True(game.Model.transmog_mo_isOpen[12]);
    }
}
