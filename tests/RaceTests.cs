/*
 * Drives the race scene through the Play helpers: each test calls Start to clear the game's
 * statics and load scene 0, walks the menus with ToLevel or ToEndless, then sends clicks, axis
 * values and waits through Do. Results are read back from objects found by name, static flags,
 * player prefs and logged lines. A test that calls Start again partway through begins a fresh run
 * from the menu. Steer and Drive move the player in 0.1 s steps, so the times these tests check
 * are only as fine as that step.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using Xunit;
using static Play;

/// <summary>The race scene: driving, traffic, scenery, missions, the win and fail screens, pause and small effects.</summary>
public class RaceTests
{
    /// <summary>
    /// Speed read from the player's playerBIKEControl; the asserts compare it to three decimal
    /// places.
    /// </summary>
    static float Speed => Get<playerBIKEControl>("Player").carSpeed;

    [Fact]
    public void StartAndDrive()
    {
        Start();
        ToLevel(1);
        Do("click Player HoldDown", "wait 2.7");
        // Counting from the end of ToLevel, the race has not started at 2.7 s and has at 3.0 s.
        // The start therefore falls between these two waits, and the player has not moved before
        // it.
        Assert.False(readycounter.isGameStarted);
        Assert.Equal(0f, Player.position.z);
        Do("wait 0.3");
        Assert.True(readycounter.isGameStarted);
        Assert.True(Get<Animator>("Player").GetBool("IsRaceOn"));
        Assert.True(Get<AudioSource>("raceSound").isPlaying);
        // Full right for 0.5 s moves the player about 5 units sideways. The axis goes back to 0 so
        // that later waits stop steering.
        Do("axis Horizontal 1", "wait 0.5", "axis Horizontal 0");
        Assert.InRange(Player.position.x, 4.5f, 5.5f);
        // With the throttle held, speed has reached 7.15, the same cap that
        // SpeedCapsOfLowAndHighCars checks for the default car.
        Assert.Equal(7.15f, Speed, 3);
        Assert.InRange(Player.position.z, 35f, 50f);
        // The follow car sits up to 0.5 behind the player's x, while the camera lags further,
        // between 1 and 5, with the player near x 5.
        Assert.InRange(Player.position.x - Find("FollowCar").transform.position.x, 0f, 0.5f);
        Assert.InRange(Find("Camera").transform.position.x, 1f, 5f);

        // The throttle is released before braking. After 0.5 s of brake the speed is down to 1.8.
        Do("click Player ReleaseButton", "click Player HoldDownBreak", "wait 0.5");
        Assert.Equal(1.8f, Speed, 3);
        Assert.True(Shown("breakLights1"));
        Assert.True(Get<Animator>("Player").GetBool("IsBreakOn"));
        Assert.True(Get<AudioSource>("breakSound").isPlaying);
        // With musicon set to 1, a horn press leaves the player's AudioSource silent; with musicon
        // 0, below, the same press plays it.
        Do("click Player ReleaseButtonBreak", "pref musicon 1", "click Player HornButtonHold", "wait 0.1", "click Player HornButtonRelease");
        Assert.False(Shown("breakLights1"));
        Assert.False(Get<AudioSource>("Player").isPlaying);
        Do("pref musicon 0", "click Player HornButtonHold", "wait 0.1", "click Player HornButtonRelease");
        Assert.True(Get<AudioSource>("Player").isPlaying);

        Assert.False(Shown("NosButton"));
        Do("click Player HoldDown");
        // Throttle on and steering to x 0 until the NOS button appears; the loop ends as soon as
        // it shows, or after 10 s.
        Steer(10, p => 0f, () => Shown("NosButton"));
        Assert.True(Shown("NosButton"));
        Do("click Player NosHoldDown", "wait 1");
        // Nitro lifts speed to 9.15, which is 2 above the 7.15 cap.
        Assert.Equal(9.15f, Speed, 3);
        Assert.True(Shown("NosEffect1"));
        // About 3.1 s after nitro starts, it has ended: the button is hidden and isNos is false
        // again.
        Do("wait 2.1");
        Assert.False(Shown("NosButton"));
        Assert.False(SpeedAndBreakController.isNos);
    }

    [Fact]
    public void Traffic()
    {
        Start();
        ToLevel(1);
        Do("click Player HoldDown", "wait 4");
        // Four seconds into level 1 there is exactly one root, active Traffic car, 200 to 260
        // units ahead.
        GameObject car = Cars.Single();
        Assert.InRange(car.transform.position.z, 200f, 260f);
        Assert.All(car.GetComponents<MonoBehaviour>().OfType<TrafficDriverTrafficCars>(), t => Assert.True(t.iswayclear));
        float z = car.transform.position.z;
        Do("wait 0.5");
        Assert.True(car.transform.position.z > z);

        // Closes to 40 units behind the car while holding 4 units to its right, then brakes for
        // 0.5 s.
        Steer(10, p => car.transform.position.x + 4, () => Player.position.z > car.transform.position.z - 40);
        Do("click Player ReleaseButton", "click Player HoldDownBreak", "wait 0.5", "click Player ReleaseButtonBreak");
        // Passes on the right, then cuts onto the car's x once 5 units ahead. It stops when the
        // player is that far ahead and within 0.5 of the car's line.
        Steer(10, p => car.transform.position.x + (p.z < car.transform.position.z + 5 ? 4f : 0f),
            () => Player.position.z > car.transform.position.z + 5 && Math.Abs(Player.position.x - car.transform.position.x) < 0.5f);
        // The car's driving script is its one MonoBehaviour other than NearMiss. Its type differs
        // by prefab, so iswayclear is read by reflection.
        MonoBehaviour driver = car.GetComponents<MonoBehaviour>().Single(m => !(m is NearMiss));
        Do("wait 0.1");
        // With the player in front, the car reports its way blocked, plays its AudioSource and
        // holds its z for 0.5 s.
        Assert.False((bool)driver.GetType().GetField("iswayclear").GetValue(driver));
        Assert.True(car.GetComponent<AudioSource>().isPlaying);
        float stopped = car.transform.position.z;
        Do("wait 0.5");
        Assert.Equal(stopped, car.transform.position.z, 2);
        Drive(2);
        // After 2 s of driving on, the car is gone. Either Unity's overloaded equality reports its
        // Transform as null, as it does for a destroyed object, or the engine no longer lists it.
        Assert.True(car.GetComponent<Transform>() == null || !Engine.Objects.Contains(car));

        // Every traffic car stopped by the player drives on once the player leaves its ray.
        Start();
        ToLevel(1);
        // Each prefab is placed 12 units behind the player. It must see its way blocked, and see
        // it clear within 0.1 s once the player moves 6 units aside. The copy is destroyed and the
        // player moved back before the next prefab.
        foreach (GameObject prefab in Get<InstantiateTrafficCars>("InstantiateTrafficCars").TrafficCars)
        {
            GameObject copy = UnityEngine.Object.Instantiate(prefab, Player.position - new Vector3(0, 0, 12), Quaternion.identity);
            MonoBehaviour copyDriver = copy.GetComponents<MonoBehaviour>().Single(m => !(m is NearMiss));
            Func<bool> clear = () => (bool)copyDriver.GetType().GetField("iswayclear").GetValue(copyDriver);
            Do("wait 0.1");
            // The driver's type name is the failure message, so a failing prefab is named.
            Assert.False(clear(), copyDriver.GetType().Name);
            Player.position += new Vector3(6, 0, 0);
            Do("wait 0.1");
            Assert.True(clear(), copyDriver.GetType().Name);
            UnityEngine.Object.Destroy(copy);
            Player.position -= new Vector3(6, 0, 0);
        }

        Start();
        ToEndless(2);
        Do("click Player HoldDown");
        Drive(8);
        // Endless traffic runs both ways: cars at x 2 and above face +z, cars at x -9 and below
        // face -z. No car lingers more than 50 units behind the player.
        Assert.Contains(Cars, c => c.transform.position.x >= 2 && c.transform.forward.z > 0.9f);
        Assert.Contains(Cars, c => c.transform.position.x <= -9 && c.transform.forward.z < -0.9f);
        Assert.All(Cars, c => Assert.True(c.transform.position.z > Player.position.z - 50));
    }

    [Fact]
    public void LevelScenery()
    {
        Start();
        ToLevel(5);
        Do("wait 0.1");
        // Level 5 turns on only Section2 among the Section objects, with the parent Sections
        // excluded. Section2's first child starts inactive.
        Assert.True(Shown("Section2"));
        Assert.Equal(1, Engine.Objects.Count(o => o.name.StartsWith("Section") && o.name != "Sections" && o.activeSelf));
        Assert.False(Find("Section2").transform.GetChild(0).gameObject.activeSelf);
        Assert.Equal(1, new[] { "City", "Jungle", "Desert" }.Count(Shown));
        // Exactly one environment is shown, and it matches LevelsManagement.rand.
        Assert.Equal(Get<LevelsManagement>("LevelsManagement").rand, EnvironmentSelection.SelectedEnvironment);
        Assert.Equal(WheatherSelection.SelectedWeather == 1, Shown("Lights"));
        // Weather 1 turns on Lights and the noon skybox; any other weather uses Evening.
        // Assert.Same checks that it is the same material object.
        Assert.Same(WheatherSelection.SelectedWeather == 1 ? Get<SkyboxChanger>("SkyboxChanger").noon : Get<SkyboxChanger>("SkyboxChanger").Evening, RenderSettings.skybox);
        Assert.False(Shown("rain"));
        Assert.False(Shown("snow"));

        // Index 0 is unused because the environment number is the index; environment 2, for
        // example, looks for JungleRoad.
        string road = new[] { "", "CityRoad", "JungleRoad", "DesertRoad" }[EnvironmentSelection.SelectedEnvironment];
        Do("click Player HoldDown");
        // Drives until past z 1010. By then InstantiateEnvironment has spawned once, placing a
        // road of that environment beyond z 2000.
        Drive(25, () => Player.position.z > 1010);
        Assert.Equal(1, Get<InstantiateEnvironment>("Player").InstanTimesss);
        Assert.Contains(Engine.Objects, o => o.name == road && o.transform.position.z > 2000);
    }

    [Fact]
    public void NearMisses()
    {
        Start();
        ToLevel(2);
        // The popup's animator cycles: playing at the start and at 3.1 s, stopped at 6.1 s with
        // the popup's child hidden, and playing again at 11.1 s.
        Assert.True(Get<NearMissManager>("NearMissManager").anim.GetBool("PlayNearMiss"));
        Do("click Player HoldDown");
        Drive(3.1f);
        Assert.True(Get<NearMissManager>("NearMissManager").anim.GetBool("PlayNearMiss"));
        Drive(3);
        Assert.True(Get<NearMissManager>("NearMissManager").anim.GetBool("StopNearMiss"));
        Assert.False(Find("NearMissPopup").transform.GetChild(0).gameObject.activeSelf);
        Drive(5);
        Assert.True(Get<NearMissManager>("NearMissManager").anim.GetBool("PlayNearMiss"));
        // Driving clear of traffic scores no near misses.
        Assert.Equal(0, NearMissManager.NearMissPoints);

        // Beside aims 4 units left of the next car ahead until one point registers.
        Steer(20, Beside, () => NearMissManager.NearMissPoints > 0);
        // A further 0.1 s confirms that passing the car counts once and updates the counter, the
        // popup and its sound.
        Do("wait 0.1");
        Assert.Equal(1, NearMissManager.NearMissPoints);
        Assert.Equal("1", Text("NearMissCounter"));
        GameObject popup = Find("NearMissPopup").transform.GetChild(0).gameObject;
        Assert.True(popup.activeSelf);
        Assert.True(popup.GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void TimedLevels()
    {
        Start();
        ToLevel(1);
        Do("wait 3");
        Drive(10);
        // After the 3 s countdown and 10 s of driving, the timer reads about 30, so level 1 allows
        // about 40 s.
        Assert.InRange(float.Parse(Text("TimerText")), 29.5f, 30.5f);
        Drive(29.7f);
        Assert.False(playerBIKEControl.isLevelFailed);
        Assert.False(Shown("FailedCanvas"));
        // At about 39.7 s the level still runs; by 40.1 s the timer has failed it and shows
        // FailedCanvas.
        Drive(0.4f);
        Assert.True(TimeForLevel.isTimerLevel);
        Assert.True(playerBIKEControl.isLevelFailed);
        Assert.True(Shown("FailedCanvas"));
    }

    [Fact]
    public void PoliceChase()
    {
        Start();
        ToLevel(1);
        Do("wait 0.1");
        Assert.False(Shown("PoliceCar"));

        Start();
        ToLevel(3);
        Do("wait 0.1");
        Assert.True(Shown("PoliceCar"));
        // Both sliders share one maximum, so their values compare the player and the police on a
        // single scale.
        Assert.Equal(2143.814f, Get<UnityEngine.UI.Slider>("CarSlider").maxValue);
        Assert.Equal(2143.814f, Get<UnityEngine.UI.Slider>("PoliceCarSlider").maxValue);
        Assert.True(Get<AudioSource>("PoliceCar").isPlaying);
        Do("click Player HoldDown", "wait 3.5");
        float police = Get<UnityEngine.UI.Slider>("PoliceCarSlider").value, player = Get<UnityEngine.UI.Slider>("CarSlider").value;
        // Within 3.5 s the police slider has moved above 0, and 3 s of driving later both sliders
        // have advanced.
        Assert.True(police > 0);
        Drive(3);
        Assert.True(Get<UnityEngine.UI.Slider>("PoliceCarSlider").value > police);
        Assert.True(Get<UnityEngine.UI.Slider>("CarSlider").value > player);
        Assert.True(Find("PoliceCar").transform.position.z > 0);
        // The police car has moved forward but trails by more than 80 units, and its AudioSource
        // has stopped.
        Assert.True(Vector3.Distance(Find("PoliceCar").transform.position, Player.position) > 80);
        Assert.False(Get<AudioSource>("PoliceCar").isPlaying);

        // With the throttle released and the brake held, the police car closes in. The fail comes
        // within 15 s, with the police car less than 5 units away.
        Do("click Player ReleaseButton", "click Player HoldDownBreak");
        Drive(15, () => playerBIKEControl.isLevelFailed);
        Assert.True(playerBIKEControl.isLevelFailed);
        Assert.True(Vector3.Distance(Find("PoliceCar").transform.position, Player.position) < 5);
    }

    [Fact]
    public void LevelWon()
    {
        Start();
        ToLevel(1);
        Do("click Player HoldDown");
        // Collects three near misses with Beside, giving up after 30 s.
        Steer(30, Beside, () => NearMissManager.NearMissPoints >= 3);
        Do("click Player HoldDownBreak");
        // Drives for 13 s with the brake held, then releases it and drives until isGameComp is
        // set. This pace is the one the time figures below are checked against.
        Drive(13);
        Do("click Player ReleaseButtonBreak");
        Drive(45, () => LevelClearedEnd.isGameComp);
        Assert.True(LevelClearedEnd.gameWin);
        // Winning level 1 stores 1 under level1.
        Assert.Equal(1, Pref("level1"));
        Do("wait 1.9");
        Assert.False(Shown("SucessCanvas"));
        Do("wait 0.2");
        // The success canvas appears between 1.9 and 2.1 s after the win, and the race camera is
        // hidden.
        Assert.True(Shown("SucessCanvas"));
        Assert.True(Shown("Sucess"));
        Assert.False(Shown("Camera"));
        Vector3 orbit = Find("SucessCamera1").transform.position;
        Do("wait 5");
        Assert.NotEqual(orbit, Find("SucessCamera1").transform.position);
        foreach (string camera in new[] { "SucessCamera1", "SucessCamera2" })
        {
            Transform view = Find(camera).transform;
            // Both success cameras aim at the player: a dot product above 0.99 means the player
            // lies within about 8 degrees of each camera's forward axis.
            Assert.True(Vector3.Dot(view.forward, (Player.position - view.position).normalized) > 0.99f);
        }
        Assert.Equal("40 s ", Text("TimeTXT"));
        Assert.Equal("3", Text("NearMisTXT"));
        Assert.Equal("80", Text("TimeTXTReward"));
        Assert.Equal("100", Text("DisTXTReward"));
        Assert.Equal("90", Text("NearMisTXTReward"));
        // Rewards add up as 80 + 100 + 90 = 270; the score, 540, is twice the total.
        Assert.Equal("270", Text("TotalTXT"));
        Assert.Equal("540", Text("ScoreTXT"));
        Assert.Equal(270, Pref("Cash"));
        Do("wait 3");
        // Cash still equals the total 3 s later and the completion ad is logged once, so both
        // happen a single time.
        Assert.Equal(270, Pref("Cash"));
        Assert.Equal(1, Count("log: AdsManager.CompleteAd_Unity_Admob_Applovin_StartAppIntertitial"));

        // A car from behind that runs into the stopped winner fails nothing.
        Cars.First(c => c.transform.forward.z > 0.9f).transform.position = Player.position - new Vector3(0, 0, 10);
        Do("wait 2");
        Assert.False(playerBIKEControl.isLevelFailed);
        Assert.False(Shown("FailedCanvas"));

        // NextLevel returns to scene 1, where level 2 is now unlocked and level 3 is still locked.
        Do("click LevelCompletedCanvasDisplay NextLevel", "wait 0.1");
        Assert.Equal(1, Application.loadedLevel);
        Assert.True(Shown("TrafficDriverLevelSelection"));
        Assert.False(Shown("Lock2"));
        Assert.True(Shown("Lock3"));
    }

    [Fact]
    public void LevelFailed()
    {
        Start();
        ToLevel(1);
        Do("click Player HoldDown", "wait 4");
        GameObject car = Cars.Single();
        // Steers onto the lone car's x until the player crashes into it.
        Steer(10, p => car.transform.position.x, () => playerBIKEControl.isLevelFailed);
        Do("wait 0.1");
        Assert.True(playerBIKEControl.isLevelFailed);
        Assert.True(Shown("crashScreen"));
        // The crash screen comes first, and the failed canvas and gameplay UI are hidden.
        Assert.False(Shown("FailedCanvas"));
        Assert.False(Shown("GamePlay"));
        Assert.True(Get<CameraShake>("Camera").enabled);
        Vector3 shaken = Find("Camera").transform.position;
        Do("wait 0.1");
        // Camera shake is on and moves the camera within 0.1 s, while the follow, smooth-follow
        // and bloom components are off.
        Assert.NotEqual(shaken, Find("Camera").transform.position);
        Assert.False(Get<TopDownCamera>("Camera").enabled);
        Assert.False(Get<RMCSmoothFollow>("Camera").enabled);
        Assert.False(Get<BloomAndFlares>("Camera").enabled);
        Do("wait 1.2");
        // The failed canvas replaces the crash screen 1.3 s after the crash.
        Assert.True(Shown("FailedCanvas"));
        Assert.False(Shown("crashScreen"));
        Do("wait 5");
        var failed = Get<LevelFailed>("LevelFailed");
        Assert.Equal("0", failed.NearMisTXT.text);
        // With no near misses, the three rewards are checked only by their sum, 29, which is also
        // the total. The score, 58, is twice the total.
        Assert.Equal(12 + 17, int.Parse(failed.TimeTXTReward.text) + int.Parse(failed.DisTXTReward.text) + int.Parse(failed.NearMisTXTReward.text));
        Assert.Equal("29", failed.TotalTXT.text);
        Assert.Equal("58", failed.ScoreTXT.text);
        Assert.Equal(29, Pref("Cash"));
        Do("wait 3");
        // Cash equals the total and stays there 3 s later, and the fail ad is logged once.
        Assert.Equal(29, Pref("Cash"));
        Assert.Equal(1, Count("log: AdsManager.FailAd_Heyzapp_Admob_Unity_Applovin_Startapp"));
    }

    [Fact]
    public void Pause()
    {
        Start();
        ToLevel(1);
        Do("wait 3.5", "click PauseGame Paused");
        Assert.True(PauseGame.isPaused);
        Assert.True(Shown("pausedCanvas"));
        Do("wait 0.2");
        // Time scale stays 1 for 0.2 s after pausing and drops to 0 by 0.3 s.
        Assert.Equal(1f, Time.timeScale);
        Do("wait 0.1");
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Logged("log: AdsManager.PauseAd_Unity_Heyzapp_admob_applovin_Startapp"));
        float timer = Get<TimeForLevel>("TimeForLevel").timer, z = Player.position.z;
        Do("wait 2");
        // While paused, the level timer and the player's z do not change over 2 s.
        Assert.Equal(timer, Get<TimeForLevel>("TimeForLevel").timer);
        Assert.Equal(z, Player.position.z);
        Do("click PauseGame Resume", "wait 0.5");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Shown("pausedCanvas"));
        // After Resume the timer counts down again.
        Assert.True(Get<TimeForLevel>("TimeForLevel").timer < timer);
        Do("click PauseGame Restart", "wait 0.1");
        // Restart loads scene 2 a second time; the first load came from ToLevel.
        Assert.Equal(2, Count("scene: 2"));
        Do("click PauseGame Home", "wait 0.1");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void SmallEffects()
    {
        Start();
        ToLevel(1);
        Assert.Equal("0", Text("RewardTxt"));
        Assert.False(Shown("NormalPlayer"));
        Assert.True(Find("RoataionSeetter").transform.forward.z < -0.99f);
        Quaternion nos = Find("NOS").transform.rotation, remove = Find("RemoveButton").transform.rotation;
        var light = new bool[30];
        var signal = new bool[30];
        for (int i = 0; i < 30; i++)
        {
            // Thirty samples about 1/60 s apart cover roughly half a second, in which both the
            // signal light and the signal mesh must blink on and off.
            Do("wait 0.0167");
            light[i] = Get<Light>("PlayerSignal").enabled;
            signal[i] = Get<MeshRenderer>("Signal").enabled;
        }
        Assert.Contains(true, light);
        Assert.Contains(false, light);
        Assert.Contains(true, signal);
        Assert.Contains(false, signal);
        // The NOS and RemoveButton icons rotate over that half second.
        Assert.NotEqual(nos, Find("NOS").transform.rotation);
        Assert.NotEqual(remove, Find("RemoveButton").transform.rotation);
        Assert.True(Shown("hand"));
        Do("key Mouse0 down", "wait 0.1", "key Mouse0 up");
        // A mouse press hides the tutorial hand.
        Assert.False(Shown("hand"));
        Do("click HideAnim Activefalse");
        Assert.False(Shown("HideAnim"));

        Do("click PauseGame Restart", "wait 0.1");
        Assert.True(Shown("hand"));
        Do("wait 3.8");
        // After a restart the hand shows again and stays up through 3.8 s. It is hidden once the
        // throttle is pressed at 4.0 s.
        Assert.True(Shown("hand"));
        Do("wait 0.2", "click Player HoldDown");
        Assert.False(Shown("hand"));
        Steer(10, p => 0f, () => Engine.Objects.Any(o => o.name == "NosMuzzle"));
        // Once a NosMuzzle appears, it is still there 0.9 s later and gone 0.2 s after that.
        Do("wait 0.9");
        Assert.Contains(Engine.Objects, o => o.name == "NosMuzzle");
        Do("wait 0.2");
        Assert.DoesNotContain(Engine.Objects, o => o.name == "NosMuzzle");

        // MultiplyVectors multiplies component by component: (1·4, 2·5, 3·6) = (4, 10, 18).
        Assert.Equal(new Vector3(4, 10, 18), EZCameraShake.CameraUtilities.MultiplyVectors(new Vector3(1, 2, 3), new Vector3(4, 5, 6)));
        Vector3 velocity = Vector3.zero;
        // Damping from 350 toward 10 must move upward through 360, the 20 degree way, rather than
        // falling back 340 degrees. The result is therefore above 350 and at most 370.
        Assert.InRange(EZCameraShake.CameraUtilities.SmoothDampEuler(new Vector3(350, 0, 0), new Vector3(10, 0, 0), ref velocity, 0.3f).x, 350.01f, 370f);
    }
}
