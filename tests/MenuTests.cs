using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void SoundOnOff()
    {
        Engine.Reset();
        MenuSettings settings = null;
        Engine.RegisterScene(0, () =>
        {
            settings = new GameObject("Settings").AddComponent<MenuSettings>();
            settings.soundOn = new GameObject("soundOn");
            settings.soundOff = new GameObject("soundOff");
        });
        Engine.LoadScene(0);
        Engine.Run(0.1f);

        settings.SoundOnOff();
        Engine.Run(0.1f);
        Assert.Equal(1, PlayerPrefs.GetInt("musicon"));
        Assert.Equal(0f, AudioListener.volume);
        Assert.True(settings.soundOff.activeSelf);
        Assert.False(settings.soundOn.activeSelf);

        settings.SoundOnOff();
        Engine.Run(0.1f);
        Assert.Equal(0, PlayerPrefs.GetInt("musicon"));
        Assert.Equal(1f, AudioListener.volume);
        Assert.True(settings.soundOn.activeSelf);
    }
}
