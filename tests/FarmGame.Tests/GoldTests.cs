using UnityEngine;
using Xunit;

public class GoldTests
{
    [Fact]
    public void TileGrowsOneCycleThenWaitsForTheCollect()
    {
        using var game = new Game();
        game.Run("wait 4");
        Assert.Equal(0, game.Model.mo_gold_collected[0, 0]);
        Assert.False(game.Model.moview_gold_text_go[0].activeSelf);
        game.Run("wait 2");
        Assert.Equal(100, game.Model.mo_gold_collected[0, 0]);
        Assert.True(game.Model.moview_gold_text_go[0].activeSelf);
        Assert.Equal("<sprite=0> 100", game.Model.moview_gold_text[0].text);
        game.Run("wait 10");
        Assert.Equal(100, game.Model.mo_gold_collected[0, 0]);
    }

    [Fact]
    public void CollectingPaysGoldAddsExperienceAndPlaysTheTileSound()
    {
        using var game = new Game();
        game.Run("wait 6\nhover mo_main_go[0]\nhover mo_main_go[0]");
        Assert.Equal(100, game.Model.gold);
        Assert.Equal(0, game.Model.mo_gold_collected[0, 0]);
        Assert.Equal(1, game.Model.expirience);
        Assert.False(game.Model.moview_gold_text_go[0].activeSelf);
        Assert.True(game.Model.as_tile_click_audio[0].isPlaying);
        game.Run("wait 2");
        Assert.Equal("100", game.Model.ui_currency_bar_gold_text.text);

        game.Model.expirience = 100;
        game.Run("wait 5\nhover mo_main_go[0]");
        Assert.Equal(1, game.Model.exp_level);
        Assert.Equal("1", game.Model.ui_exp_bar_text.text);
    }

    [Fact]
    public void CollectingIsSilentWithSoundOff()
    {
        using var game = new Game();
        game.Model.SoundEnable = false;
        game.Run("wait 6\nhover mo_main_go[0]");
        Assert.Equal(100, game.Model.gold);
        Assert.False(game.Model.as_tile_click_audio[0].isPlaying);
    }

    [Fact]
    public void BuyingATileSpendsItsCostAndTileTwoOpensMailboxMapAndTransmog()
    {
        using var game = new Game();
        game.Model.gold = 999;
        game.Run("tap mo_main_go[1]");
        Assert.Equal(999, game.Model.gold);
        Assert.False(game.Model.mo_spawn_positions[1, 0]);

        game.Model.gold = 26000;
        game.Run("tap mo_main_go[1]\ntap mo_main_go[2]\nwait 1");
        Assert.Equal(0, game.Model.gold);
        Assert.Equal(3, game.Model.mo_count[0]);
        Assert.True(game.Model.mo_spawn_positions[2, 0]);
        Assert.Equal(2, game.Model.mo_main_go[2].GetComponent<MOView>().id);
        Assert.Equal(Quaternion.identity, game.Model.mo_main_go[2].transform.rotation);
        Assert.True(game.Model.mailbox_main_go.activeSelf);
        Assert.True(game.Model.ui_button_map.activeSelf);
        Assert.True(game.Model.ui_transmog_button.activeSelf);
        game.Run("wait 5");
        Assert.Equal(5000, game.Model.mo_gold_collected[2, 0]);
    }

    [Fact]
    public void WellGathersWaterEveryThirtySecondsAndTheCollectMovesIt()
    {
        using var game = new Game();
        game.Run("wait 35");
        Assert.Equal(10, game.Model.well_water_collected[0]);
        Assert.True(game.Model.wellgui_text_go.activeSelf);
        game.Run("call Controller.CollectWellWater");
        Assert.Equal(10, game.Model.water);
        Assert.Equal(0, game.Model.well_water_collected[0]);
        Assert.False(game.Model.wellgui_text_go.activeSelf);
    }

    [Fact]
    public void GameSavesEveryTenSecondsAndOnQuitAndLoadsItAll()
    {
        using var game = new Game();
        game.Model.gold = 1500;
        game.Run("tap mo_main_go[1]\nwait 12");
        PlayerPrefs.Reload();
        Assert.Equal(2, PlayerPrefs.GetInt("mocount0", 0));
        Assert.Equal(500, double.Parse(PlayerPrefs.GetString("gold", "")));

        game.Model.mo_objects_level[1, 0] = 3;
        game.Model.water = 42;
        game.Restart();
        Assert.Equal(500, game.Model.gold);
        Assert.Equal(42, game.Model.water);
        Assert.Equal(2, game.Model.mo_count[0]);
        Assert.Equal(3, game.Model.mo_objects_level[1, 0]);
        Assert.True(game.Model.mo_spawn_positions[1, 0]);
        Assert.Equal(1, game.Model.mo_main_go[1].GetComponent<MOView>().id);
        Assert.Equal(Quaternion.identity, game.Model.mo_main_go[1].transform.rotation);
    }

    [Fact]
    public void PauseSaves()
    {
        using var game = new Game();
        game.Model.gold = 77;
        Engine.Broadcast("OnApplicationPause", true);
        PlayerPrefs.Reload();
        Assert.Equal(77, double.Parse(PlayerPrefs.GetString("gold", "")));
    }
}
