/*
 * Menu tests start the game in the menu scene and walk its screens through Do steps. They cover
 * panel switches, quitting, sound, game modes, career level choice, endless setup, store links,
 * the purchase window and ads. Checks read shown panels, texts, prefs, static selections on the
 * menu scripts and the lines the engine logs. Several tests split a wait in two to show that a
 * change happens between the two times.
 */
using UnityEngine;
using Xunit;
using static Play;

/// <summary>The menu scene: its panels, sound, modes, level and endless setup, store links, purchase window and ads.</summary>
public class MenuTests
{
    [Fact]
    public void MainMenuAndQuit()
    {
        Start();
        Do("click MainMenu Play");
        Assert.True(Shown("GameMode"));
        Assert.False(Shown("Menu"));
        Do("click MainMenu Back");
        Assert.True(Shown("Quit"));
        Do("click MainMenu No");
        Assert.True(Shown("Menu"));
        Assert.False(Shown("Quit"));
        Do("click MainMenu GaragePanal");
        Assert.True(Shown("Garage"));
        Assert.False(Shown("Camera"));
        Do("click MainMenu Yes");
        // Yes quits even while the garage panel is shown.
        Assert.True(Engine.QuitRequested);

        Start();
        Do("wait 0.1", "key Escape down", "wait 0.1");
        // Holding Escape does not quit. Only its release, seen by GetKeyUp on the next frame,
        // quits and logs quit.
        Assert.False(Engine.QuitRequested);
        Do("key Escape up", "wait 0.1");
        Assert.True(Logged("quit"));
    }

    [Fact]
    public void StoreLinks()
    {
        Start();
        // rates and GIF each log one store page, and both pages are checked.
        Do("click MainMenu rates", "click Gif GIF");
        Assert.True(Logged("url: https://play.google.com/store/apps/details?id=com.example.highwaygame"));
        Assert.True(Logged("url: https://play.google.com/store/apps/details?id=com.example.arcadegame&hl=en"));
    }

    [Fact]
    public void SoundOnOff()
    {
        Start();
        Do("click MainMenu Setting", "wait 0.1", "click MenuSettings SoundOnOff", "wait 0.1");
        // musicon 1 means sound off: volume 0 and the SoundOff button shown. Toggling again stores
        // 0 and sets volume back to 1.
        Assert.Equal(1, Pref("musicon"));
        Assert.Equal(0f, AudioListener.volume);
        Assert.True(Shown("SoundOff"));
        Assert.False(Shown("SoundOn"));
        Do("click MenuSettings SoundOnOff", "wait 0.1");
        Assert.Equal(0, Pref("musicon"));
        Assert.Equal(1f, AudioListener.volume);
        Assert.True(Shown("SoundOn"));

        Start();
        Do("pref musicon 1");
        ToLevel(1);
        // The pref outlives a restart, so the level starts muted.
        Assert.Equal(0f, AudioListener.volume);
    }

    [Fact]
    public void GameModes()
    {
        Start();
        Do("click MainMenu Play", "click GameMode Carrer");
        // Career is mode 1 and endless is mode 2, kept in a static.
        Assert.Equal(1, GameMode.SelectedMode);
        Assert.True(Shown("TrafficDriverLevelSelection"));
        Assert.False(Shown("GameMode"));
        Do("click TrafficDriverLevelSelection back", "click GameMode EndLess");
        Assert.Equal(2, GameMode.SelectedMode);
        Assert.True(Shown("EnvironmentSelection"));

        Start();
        Do("click MainMenu Play", "click GameMode back", "wait 0.4");
        // The menu comes back between 0.4 and 0.6 s after back.
        Assert.False(Shown("Menu"));
        Do("wait 0.2");
        Assert.True(Shown("Menu"));
        Assert.False(Shown("GameMode"));
    }

    [Fact]
    public void CareerLevelSelect()
    {
        Start();
        Do("click MainMenu Play", "click GameMode Carrer", "click TrafficDriverLevelSelection SelectedLevel 5", "wait 0.1");
        Assert.Equal("220", Text("rewardtxt"));
        Assert.Equal("Near Miss 3 Vehicles", Text("missiontxt"));
        Assert.True(Shown("Instructions"));
        Do("click TrafficDriverLevelSelection newback");
        Assert.False(Shown("Instructions"));
        Do("click TrafficDriverLevelSelection SelectedLevel 5", "click TrafficDriverLevelSelection Instruction", "wait 6.9");
        // Loading shows at 6.9 s with scene 0 still in place, and scene 2 is in by 7.1 s.
        Assert.True(Shown("Loading"));
        Assert.Equal(0, Application.loadedLevel);
        Do("wait 0.2");
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(5, TrafficDriverLevelSelection.levelNumber);
    }

    [Fact]
    public void EndlessSetup()
    {
        Start();
        Do("click MainMenu Play", "click GameMode Carrer", "click TrafficDriverLevelSelection SelectedLevel 2",
            "click TrafficDriverLevelSelection newback", "click TrafficDriverLevelSelection back");
        Do("click GameMode EndLess", "click EnvironmentSelection Back", "wait 0.7");
        // GameMode returns between 0.7 and 0.9 s after Back, and the weather screen after Jungle
        // takes the same time.
        Assert.False(Shown("GameMode"));
        Do("wait 0.2");
        Assert.True(Shown("GameMode"));
        Do("click GameMode EndLess", "click EnvironmentSelection Jungle", "wait 0.7");
        Assert.False(Shown("WheatherSelection"));
        Do("wait 0.2");
        Assert.True(Shown("WheatherSelection"));
        // Jungle is environment 2.
        Assert.Equal(2, EnvironmentSelection.SelectedEnvironment);
        Do("click WheatherSelection ChooseWheather 3");
        Assert.Equal(3, WheatherSelection.SelectedWeather);
        Assert.True(Shown("WaysSelectionEndLess"));
        Do("click WaysSelectionEndLess ChooseWay 2", "wait 0.1");
        Assert.Equal(2, WaysSelectionEndLess.SelectedWay);
        // Choosing a way loads scene 2, the same build index that career levels use.
        Assert.Equal(2, Application.loadedLevel);
        // Level 2 was chosen before backing out at the start, so setting up endless resets
        // levelNumber to 0.
        Assert.Equal(0, TrafficDriverLevelSelection.levelNumber);
        Assert.DoesNotContain(Engine.Objects, o => o.name.StartsWith("Section") && o.name != "Sections" && o.activeSelf);
    }

    [Fact]
    public void PurchaseWindow()
    {
        Start();
        Do("wait 0.1");
        Assert.False(Shown("IAPWindow"));
        Do("click IAPWindowEnabler IAPWindows");
        Assert.True(Shown("IAPWindow"));
        Do("click IAPWindow back");
        Assert.False(Shown("IAPWindow"));
    }

    [Fact]
    public void RewardedVideo()
    {
        Start();
        Do("wait 0.1");
        Assert.Equal("Loading...", Text("infoText"));
        Assert.True(GoogleMobileAds.Api.RewardBasedVideoAd.Instance.IsLoaded());
        Do("click RewardedVideo_Admob Reward_Video_Show");
        // Showing the rewarded video leaves an ad loaded and logs no AppLovin fallback.
        Assert.True(GoogleMobileAds.Api.RewardBasedVideoAd.Instance.IsLoaded());
        Assert.False(Logged("log: AdsManager.ShowRewardedUnityAppLovin"));
        Do("click RewardedVideo_Admob ResetScene", "wait 0.1");
        // Start and the reset each log scene: 0, which gives two such lines.
        Assert.Equal(2, Engine.Lines.FindAll(l => l == "scene: 0").Count);
        Assert.Equal("Loading...", Text("infoText"));
    }

    [Fact]
    public void AdPlacements()
    {
        Start();
        Do("wait 1.9");
        Assert.False(Logged("log: AdsManager.ShowInterstitial"));
        Do("wait 0.2", "wait 3");
        // The first interstitial comes after 1.9 s, and no second one follows within the next 3.2
        // s.
        Assert.Equal(1, Count("log: AdsManager.ShowInterstitial"));
        Do("click MainMenu Play", "click GameMode Carrer", "click TrafficDriverLevelSelection SelectedLevel 1",
            "click TrafficDriverLevelSelection Instruction", "wait 7");
        Assert.Equal(2, Application.loadedLevel);
        Do("wait 0.45");
        // Entering the level brings no new interstitial within 0.45 s but one within 3.55 s, along
        // with a bottom-right banner.
        Assert.Equal(1, Count("log: AdsManager.ShowInterstitial"));
        Do("wait 0.1", "wait 3");
        Assert.Equal(2, Count("log: AdsManager.ShowInterstitial"));
        Assert.True(Logged("log: AdsManager.ShowBannerAtBottomRight"));
    }
}
