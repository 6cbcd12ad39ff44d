using System;
using System.IO;
using UnityEngine;
using Xunit;

public class SettingsTests
{
    [Fact]
    public void LanguageSwitchReloadsTextsAndIsSaved()
    {
        using var game = new Game();
        game.Run("call StateMachine.StateSwitch settings");
        Assert.Equal("Settings", game.Model.settings_label_text.text);
        Assert.Equal("1.0.0", game.Model.settings_version_text.text);
        Assert.True(game.Model.settings_buttons_go[2].activeSelf);
        Assert.False(game.Model.settings_buttons_go[3].activeSelf);
        Assert.False(game.Model.settings_language_buttons_go[0].activeSelf);

        game.Run("call Controller.SettingLanguageSubmenuOn");
        Assert.Equal("Language", game.Model.settings_label_text.text);
        Assert.True(game.Model.settings_language_buttons_go[1].activeSelf);
        Assert.False(game.Model.settings_buttons_go[0].activeSelf);

        game.Run("call Controller.SettingsLanguageSwitch 1");
        Assert.True(game.States.settings_menu_state);
        Assert.Equal("Настройки", game.Model.settings_label_text.text);
        game.Run("call Controller.SettingLanguageSubmenuOn\ncall Controller.SettingsMenuOff");
        Assert.True(game.States.settings_menu_state);
        Assert.True(game.Model.settings_buttons_go[0].activeSelf);
        game.Run("call Controller.SettingsMenuOff");
        Assert.True(game.States.game_state);

        game.Restart();
        Assert.Equal(1, game.Model.LANGUAGE_ID);
        Assert.Equal("Недостаточно золота", game.Model.tr_data[115]);
    }

    [Fact]
    public void SoundSwitchesOffAndOnAndIsSaved()
    {
        using var game = new Game();
        game.Run("call StateMachine.StateSwitch settings\ncall Controller.SoundSwitcher");
        Assert.False(game.Model.SoundEnable);
        Assert.Equal(Color.grey, game.Model.settings_sound_button_image.color);
        game.Restart();
        Assert.False(game.Model.SoundEnable);
        game.Run("call StateMachine.StateSwitch settings");
        Assert.Equal(Color.grey, game.Model.settings_sound_button_image.color);
        game.Run("call Controller.SoundSwitcher");
        Assert.True(game.Model.SoundEnable);
        Assert.Equal(Color.white, game.Model.settings_sound_button_image.color);
    }

    [Fact]
    public void RateOpensTheStorePage()
    {
        using var game = new Game();
        var console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try
        {
            game.Run("call Controller.RateAppButton");
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Contains("market://details?id=" + Application.identifier, output.ToString());
    }
}
