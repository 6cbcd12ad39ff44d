using System.Globalization;
using Xunit;

public class StartTests
{
    [Fact]
    public void FirstStartGrowsTileZeroAndSecondStartLoadsTheSave()
    {
        using var game = new Game();
        var screen = game.Run("wait 6\nshow");
        Assert.Contains("gold 0 | water 0 | jewels 0 | state game", screen);
        Assert.Contains("moview_gold_text[0]: <sprite=0> 100", screen);
        Assert.Contains("ui_currency_bar_gold_text: 0", screen);
        Assert.Equal("Not enough gold", game.Model.tr_data[115]);

        game.Run("hover mo_main_go[0]");
        game.Restart();
        Assert.Equal(100, game.Model.gold);
        Assert.Equal(1, game.Model.mo_count[0]);
        Assert.True(game.States.game_state);
    }

    [Fact]
    public void RussianCultureLoadsRussianTextsAndTheSaveKeepsThem()
    {
        var culture = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo("ru-RU");
        try
        {
            using var game = new Game();
            Assert.Equal(1, game.Model.LANGUAGE_ID);
            Assert.Equal("Недостаточно золота", game.Model.tr_data[115]);
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            game.Restart();
            Assert.Equal("Недостаточно золота", game.Model.tr_data[115]);
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
    }
}
