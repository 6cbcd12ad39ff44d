using UnityEngine;
using Xunit;

public class TransmogTests
{
    [Fact]
    public void OpenLooksChangeTheObjectClosedOnesDoNot()
    {
        using var game = new Game();
        game.Model.gold = 1000;
        game.Run("tap mo_main_go[1]\nwait 0.1\ncall StateMachine.StateSwitch transmog");
        Assert.True(game.Model.transmog_main_go.activeSelf);
        game.Run("call Controller.TransmogOpenWindowMO 0");
        Assert.True(game.States.transmog_menu_mo_state);
        Assert.True(game.Model.transmog_mo_select_window.activeSelf);
        Assert.Equal(Color.white, game.Model.transmog_menu_mo_objects_images[1].color);
        Assert.Equal(Color.black, game.Model.transmog_menu_mo_objects_images[5].color);
        Assert.Equal(Color.gray, game.Model.transmog_menu_mo_tabs_images[5].color);

        var before = game.Model.mo_main_go[0];
        game.Run("call Controller.TransmogChangeMO 5");
        Assert.False(game.Model.transmog_mo_isActive[0, 0]);
        Assert.True(game.States.transmog_menu_mo_state);

        game.Run("call Controller.TransmogChangeMO 1\nwait 0.1");
        Assert.True(game.Model.transmog_mo_isActive[0, 0]);
        Assert.Equal(1, game.Model.transmog_mo_id[0, 0]);
        Assert.NotSame(before, game.Model.mo_main_go[0]);
        Assert.Equal(Quaternion.identity, game.Model.mo_main_go[0].transform.rotation);
        Assert.True(before == null);
        Assert.Same(game.Model.moview_particles_materials[1], game.Model.moview_particles_renders[0].material);
        Assert.True(game.States.game_state);
    }
}
