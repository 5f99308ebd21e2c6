/*
 * Checks the rules behind purchases, level unlocks, near-miss targets, speed caps and the
 * rewarded-video fallback. Each case starts fresh with Start and sets player prefs through the
 * host's pref command before clicking through the menus. Outcomes are read from prefs such as Cash
 * and the unlock keys, from which objects are shown, and from logged lines.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>The rules that the jobs rest on, where a fault would hide.</summary>
public class RuleTests
{
    [Fact]
    public void PricesAgainstCashAndOwnership()
    {
        Start();
        // Car 3 costs 5000: with 4999 the not-enough-cash panel shows and the car stays locked.
        Do("pref Cash 4999", "click MainMenu GaragePanal", "wait 0.1", "click CarSelection carcounterDra 2", "click CarSelection Car3ButtonClicked");
        Assert.True(Shown("notenoughCash"));
        Assert.NotEqual(3, Pref("Car3Unlock"));
        Do("click CarSelection notEnogh", "pref Cash 5000", "wait 0.1", "click CarSelection Car3ButtonClicked", "wait 0.1");
        // With exactly 5000 the purchase goes through: Car3Unlock becomes 3 and cash drops to 0.
        Assert.Equal(3, Pref("Car3Unlock"));
        Assert.Equal(0, Pref("Cash"));
        Do("pref Cash 5000", "wait 0.1", "click CarSelection Car3ButtonClicked", "wait 0.1");
        // Clicking the car again once it is owned takes no cash.
        Assert.Equal(5000, Pref("Cash"));
        Assert.True(Shown("notenoughCash"));

        Do("click ModificationPanal Color", "click ModificationColor color 1", "click ModificationColor Purchase");
        // Colour 1 and wheel 1 are not affordable with 5000: cash is unchanged and each panel's
        // own not-enough-cash popup shows.
        Assert.Equal(5000, Pref("Cash"));
        Assert.True(Shown("ColorNotEnoughCash"));
        Do("click ModificationPanal Wheel", "click ModificationWheel WheeelChange 1", "click ModificationWheel Purchase");
        Assert.Equal(5000, Pref("Cash"));
        Assert.True(Shown("WheelNotEnoughCash"));
    }

    [Fact]
    public void LevelLocksAndPages()
    {
        Start();
        Do("pref level1 1", "click MainMenu Play", "click GameMode Carrer", "wait 0.1");
        // level1 set to 1 unlocks level 2 only, and the first page opens with no left arrow.
        Assert.False(Shown("Lock2"));
        Assert.True(Shown("Lock3"));
        Assert.True(Shown("LevelsPage1"));
        Assert.False(Shown("leftArrow"));
        // Three right clicks from page 1 end on page 3 with the right arrow hidden, so a click
        // past the last page has no effect.
        Do("click TrafficDriverLevelSelection right", "click TrafficDriverLevelSelection right", "click TrafficDriverLevelSelection right", "wait 0.1");
        Assert.True(Shown("LevelsPage3"));
        Assert.False(Shown("rightArrow"));
        Do("click TrafficDriverLevelSelection left", "wait 0.1");
        Assert.True(Shown("LevelsPage2"));
        // On page 2, leftInt is 1.
        Assert.Equal(1, Get<TrafficDriverLevelSelection>("TrafficDriverLevelSelection").leftInt);

        Start();
        // With level10 set, the level select opens on page 2.
        Do("pref level1 1", "pref level10 10", "click MainMenu Play", "click GameMode Carrer", "wait 0.5");
        Assert.True(Shown("LevelsPage2"));
        Assert.False(Shown("LevelsPage1"));

        Start();
        // A levels value of 20 shows no lock at all.
        Do("pref levels 20", "click MainMenu Play", "click GameMode Carrer", "wait 0.1");
        Assert.DoesNotContain(Engine.Objects, o => o.name.StartsWith("Lock") && o.activeSelf);
    }

    [Fact]
    public void NearMissTarget()
    {
        Start();
        ToLevel(2);
        Do("click Player HoldDown");
        // Level 2 needs two near misses; no third is collected before the check.
        Steer(40, Beside, () => NearMissManager.NearMissPoints >= 2);
        Assert.Equal(2, NearMissManager.NearMissPoints);
        Drive(1);
        Assert.False(LevelClearedEnd.gameWin);
        Drive(0.2f);
        // The win comes between 1.0 and 1.2 s after the second near miss, storing 2 under level2.
        Assert.True(LevelClearedEnd.gameWin);
        Assert.Equal(2, Pref("level2"));
        Assert.True(Shown("Sucess"));

        // A crash into the car ahead after one near miss is no second near miss, and no win.
        Start();
        ToLevel(2);
        Do("click Player HoldDown");
        Steer(40, Beside, () => NearMissManager.NearMissPoints >= 1);
        // Steers onto the x of the nearest car ahead until the crash.
        Steer(20, p => Cars.Where(c => c.transform.position.z > p.z).OrderBy(c => c.transform.position.z).First().transform.position.x,
            () => playerBIKEControl.isLevelFailed);
        // Eight seconds lets the fail screens finish and the cash reward land.
        Do("wait 8");
        Assert.True(playerBIKEControl.isLevelFailed);
        Assert.Equal(1, NearMissManager.NearMissPoints);
        Assert.False(LevelClearedEnd.gameWin);
        Assert.Equal(0, Pref("level2"));
        // Cash equals the failed screen's total.
        Assert.Equal(int.Parse(Get<LevelFailed>("LevelFailed").TotalTXT.text), Pref("Cash"));

        Start();
        ToLevel(5);
        Do("click Player HoldDown");
        Drive(53);
        // Level 5 driven clear for 53 s with no near misses fails on isNoNearMiss, not on a win.
        Assert.True(LevelClearedEnd.isNoNearMiss);
        Assert.False(LevelClearedEnd.gameWin);
        Assert.True(Shown("FailedCanvas"));
        var failed = Get<LevelFailed>("LevelFailed");
        // The time reward is GameTimer cut to whole seconds, so 52.9 shows as 52.
        Assert.Equal(((int)failed.GameTimer).ToString(), failed.TimeTXTReward.text);
        Do("wait 5");
        int sum = int.Parse(failed.TimeTXTReward.text) + int.Parse(failed.DisTXTReward.text) + int.Parse(failed.NearMisTXTReward.text);
        Assert.Equal(sum.ToString(), failed.TotalTXT.text);
        // After 5 s the total is the sum of the three rewards, and that sum is what Cash holds.
        Assert.Equal(sum, Pref("Cash"));
    }

    [Fact]
    public void SpeedCapsOfLowAndHighCars()
    {
        Start();
        ToLevel(1);
        Do("click Player HoldDown", "wait 1");
        // The default car tops out at 7.15.
        Assert.Equal(7.15f, Get<playerBIKEControl>("Player").carSpeed, 3);

        Start();
        // With Car12Unlock set and SelectedCar 11 chosen in the garage, the cap rises to 12. The
        // brake still brings speed to 1.8.
        Do("pref Car12Unlock 12", "pref SelectedCar 11", "click MainMenu GaragePanal", "wait 0.1", "click CarSelection back", "wait 1");
        ToLevel(1);
        Do("click Player HoldDown", "wait 1");
        Assert.Equal(12f, Get<playerBIKEControl>("Player").carSpeed, 3);
        Do("click Player ReleaseButton", "click Player HoldDownBreak", "wait 1");
        Assert.Equal(1.8f, Get<playerBIKEControl>("Player").carSpeed, 3);
    }

    [Fact]
    public void RewardedVideoFallsBack()
    {
        Start();
        // With the ID cleared, Reward_Video_Show logs the Unity/AppLovin fallback and no AdMob
        // video is loaded.
        Get<RewardedVideo_Admob>("RewardedVideo_Admob").rewardedVideoID = "";
        Do("wait 0.1", "click RewardedVideo_Admob Reward_Video_Show");
        Assert.True(Logged("log: AdsManager.ShowRewardedUnityAppLovin"));
        Assert.False(GoogleMobileAds.Api.RewardBasedVideoAd.Instance.IsLoaded());
        Get<RewardedVideo_Admob>("RewardedVideo_Admob").rewardedVideoID = "rewarded-video";
        // With an ID set, the first AdMob-only call loads a video.
        Do("click RewardedVideo_Admob Reward_Video_Show_Only_Admob");
        Assert.True(GoogleMobileAds.Api.RewardBasedVideoAd.Instance.IsLoaded());
        Do("click RewardedVideo_Admob Reward_Video_Show_Only_Admob");
        // The second AdMob-only call does not go through the fallback, which is still logged only
        // once.
        Assert.Equal(1, Count("log: AdsManager.ShowRewardedUnityAppLovin"));
    }
}
