using UnityEngine.Purchasing;
using Xunit;

public class DonateTests
{
    [Fact]
    public void ShopShowsTheStorePricesAndThePacks()
    {
        using var game = new Game();
        game.Run("call StateMachine.StateSwitch donate");
        Assert.True(game.Model.df_main_go.activeSelf);
        Assert.Equal("$0.99", game.Model.df_tabs_cost_texts[3].text);
        Assert.Equal("Starter Pack", game.Model.df_packs_label_texts[0].text);

        game.Run("call Controller.DonateMenuLoadPack 1");
        Assert.True(game.Model.dm_main_go.activeSelf);
        Assert.Equal("Mega Pack", game.Model.dm_label_text.text);
        Assert.Equal("$0.99", game.Model.dm_buy_button_text[1].text);
        Assert.False(game.Model.dm_buy_button_go[0].activeSelf);
        game.Run("call Controller.DonateMenuPackClose");
        Assert.False(game.Model.dm_main_go.activeSelf);
    }

    [Fact]
    public void UnpaidPurchasesGrantNothingPaidOnesGrantTheProduct()
    {
        using var game = new Game();
        game.Run("call StateMachine.StateSwitch donate\ncall Purchaser.BuyProductID jewels2\ncall Purchaser.BuyProductID sp");
        Assert.Equal(0, game.Model.jewels);
        Assert.False(game.Model.buff_donate_x2_isBuyed);
        game.Run("call Controller.DonateAddProduct sp");
        Assert.Equal(0, game.Model.jewels);

        UnityPurchasing.ApproveNextPurchase();
        game.Run("call Purchaser.BuyProductID jewels2");
        Assert.Equal(1500, game.Model.jewels);
        UnityPurchasing.ApproveNextPurchase();
        game.Run("call Purchaser.BuyProductID sp\nwait 1.1");
        Assert.Equal(3500, game.Model.jewels);
        Assert.True(game.Model.buff_donate_x2_isBuyed);
        Assert.Equal(2, game.Model.boosters_count[3]);
        Assert.Equal(1, UnityEngine.PlayerPrefs.GetInt("donateboostx2", 0));
    }
}
