using System;
using Xunit;

public class MapTests
{
    [Fact]
    public void MapShowsTheFarmsAndHidesTheMainButtons()
    {
        using var game = new Game();
        game.Run("wait 6\ncall StateMachine.StateSwitch map");
        Assert.True(game.Model.wm_main_go.activeSelf);
        Assert.True(game.States.world_map_state);
        Assert.False(game.States.rb_window_state);
        Assert.False(game.Model.ui_button_chestmenu.activeSelf);
        Assert.False(game.Model.ui_currency_bar_gold_go.activeSelf);
        Assert.Equal("Go", game.Model.wmview_farm_button_text[0].text);
        Assert.Equal("<sprite=0> 100", game.Model.wmview_farm_costs[0].text);
        Assert.Equal("Buy", game.Model.wmview_farm_button_text[1].text);
        Assert.Equal("100T", game.Model.wmview_farm_costs[1].text);
        Assert.True(game.Model.wmview_farm_lock_image_go[1].activeSelf);

        game.Model.gold = 99e12;
        game.Run("call Controller.SwitchCurrentFarm 1");
        Assert.False(game.Model.wm_farm_isBuyed[1]);
        Assert.Equal(99e12, game.Model.gold);
    }

    [Fact]
    public void BuyingAFarmThenSwitchingRespawnsItsObjectsAndClosesTheMap()
    {
        using var game = new Game();
        game.Model.gold = 1e14;
        game.Run("wait 12\ncall StateMachine.StateSwitch map\ncall Controller.SwitchCurrentFarm 1");
        Assert.True(game.Model.wm_farm_isBuyed[1]);
        Assert.Equal(0, game.Model.gold);
        Assert.Equal("Go", game.Model.wmview_farm_button_text[1].text);

        game.Run("call Controller.SwitchCurrentFarm 1\nwait 0.1");
        Assert.Equal(1, game.Controller.current_farm);
        Assert.Same(game.Model.wm_main_fon[1], game.Model.wm_main_fon_spriterenderer.sprite);
        Assert.Same(game.Model.tiles_spr_renders[0], game.Model.mo_main_go[0].GetComponent<UnityEngine.SpriteRenderer>());
        Assert.True(game.States.game_state);
        Assert.False(game.States.world_map_state);
        Assert.True(game.Model.ui_button_chestmenu.activeSelf);
        Assert.True(game.Model.ui_currency_bar_gold_go.activeSelf);
    }

    [Fact]
    public void SwitchingBackPaysTheFarmsAwayIncomeThatTheMapShows()
    {
        using var game = new Game();
        game.Model.gold = 1000;
        game.Run("tap mo_main_go[1]\nwait 12");
        game.Model.gold = 1e14;
        game.Run("call StateMachine.StateSwitch map\ncall Controller.SwitchCurrentFarm 1\ncall Controller.SwitchCurrentFarm 1");
        UnityEngine.PlayerPrefs.SetString("offlinefarm0", DateTime.Now.AddHours(-1).ToBinary().ToString());
        game.Run("call StateMachine.StateSwitch map");
        Assert.StartsWith("<sprite=0> 86.4", game.Model.wmview_farm_costs[0].text);

        game.Run("call Controller.SwitchCurrentFarm 0");
        Assert.Equal(0, game.Controller.current_farm);
        Assert.True(game.States.offline_window_state);
        Assert.StartsWith("<sprite=0> 86.4", game.Model.offline_farm_rewards_text.text);
    }
}
