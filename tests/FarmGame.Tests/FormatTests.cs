using Xunit;

public class FormatTests
{
    [Fact]
    public void CurrencyKeepsFiveDigitsWithThousandsDotAndSuffix()
    {
        using var game = new Game();
        var c = game.Controller;
        Assert.Equal("999", c.shortCurrencyFormat(999));
        Assert.Equal("1.000", c.shortCurrencyFormat(1000));
        Assert.Equal("25.000", c.shortCurrencyFormat(25000));
        Assert.Equal("100K", c.shortCurrencyFormat(100000));
        Assert.Equal("1.234K", c.shortCurrencyFormat(1234567));
        Assert.Equal("40.000M", c.shortCurrencyFormat(4e10));
        Assert.Equal("1.600ab", c.shortCurrencyFormat(1.6e21));
    }

    [Fact]
    public void TimersShowMinutesHoursAndDays()
    {
        using var game = new Game();
        var c = game.Controller;
        Assert.Equal("01:05", c.normalizeTime(65));
        Assert.Equal("2:00:05", c.normalizeTime(7205));
        Assert.Equal("1:01:00:10", c.normalizeTime(90010));
        Assert.Equal("1d 1h 1min 1s", c.normalizeTimeNotation(90061));
        Assert.Equal("5:30", c.normalizeTimeJewels(330));
        Assert.Equal(">1h", c.normalizeTimeJewels(3600));
    }
}
