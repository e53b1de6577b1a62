/*
 * Drives the level scene through host commands and checks spawning, level building, input, timing,
 * scoring, wrecks, obstacles, pause and the camera. Level seeds GameMode, LevelID and CarID before
 * the scene starts, waits 0.1 s and hides the StarDescription targets panel. Touch, leave and key
 * commands then simulate contacts and held keys. Finish and Replay run from the start line to the
 * finish tag. Results are read back from PlayerPrefs keys such as LevelStr, Total_Star and
 * TotalCoins, where the later modes' keys carry the Mode_2_ and Mode_3_ prefixes.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : GameTest
{
    /// <summary>
    /// Prefs are seeded inside Load's setUp so they are in place before the scene starts. Hiding
    /// StarDescription afterwards clears the targets panel, which otherwise blocks pause (see the
    /// pause tests).
    /// </summary>
    void Level(string mode = "Desert", int levelId = 0, int carId = 0, Action setUp = null)
    {
        Load(Scenes.Level, () =>
        {
            PlayerPrefs.SetString("GameMode", mode);
            PlayerPrefs.SetInt("LevelID", levelId);
            PlayerPrefs.SetInt("CarID", carId);
            setUp?.Invoke();
        });
        Do("wait 0.1", "click StarDescription SetActive 0");
    }

    static VehicleController2017 Vehicle => VehicleController2017.instance;
    /// <summary>
    /// Counts only active clones, so a collected coin or a used save point stops counting.
    /// </summary>
    static int Copies(string prefab) => Engine.Live().Count(g => g.name == prefab + "(Clone)" && g.activeInHierarchy);

    [Fact]
    public void TheLevelSpawnsTheSavedCarAndCameraAndHandsTheCarToInputSystem()
    {
        // Car 1 spawns at SpawnPoint0 with exactly one camera, and the input system is handed that
        // car's controller.
        Level(carId: 1);
        Assert.Equal("Car1(Clone)", Car.name);
        Assert.Equal(Obj("SpawnPoint0").transform.position, Car.transform.position);
        Assert.Equal(1, Copies("Main Camera"));
        Assert.Same(Car.GetComponent<VehicleController2017>(), InputSystem.instance.controller);
        Assert.Same(Vehicle.car_material[1], Car.transform.GetChild(0).GetChild(1).GetChild(2).GetComponent<Renderer>().material);
        Assert.False(Vehicle.lighting_car[0].activeSelf);
        Assert.True(Vehicle.lighting_car[3].activeSelf);
        Assert.False(Vehicle.Exhust_Fire_Flame[0].activeSelf);
        Assert.Null(Vehicle.Wheel_Transforms[0].GetComponent<Animator>());
        Assert.NotNull(Vehicle.Wheel_Transforms[1].GetComponent<Animator>());
    }

    [Fact]
    public void TheLevelFileIsBuiltWithItsFinishAndTheModesTextures()
    {
        // Builds the level under a culture that uses a comma as its decimal separator. The coin at
        // y = 1.5 checks that fractional positions still come out right.
        var culture = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try { Level(); } finally { CultureInfo.CurrentCulture = culture; }
        // Every coin in the level file is placed, giving Scenes.CoinsPerLevel clones.
        Assert.Equal(Scenes.CoinsPerLevel, Copies("Coin"));
        Assert.Contains(Engine.Live(), g => g.name == "Coin(Clone)" && g.transform.position.Equals(new Vector3(0, 1.5f, 33)));
        Assert.Equal("finish", Obj("EndingPoint").transform.GetChild(3).tag);
        Assert.Equal(200, Obj("EndingPoint").transform.position.z);
        Assert.Equal("Start", Obj("StartingPoint").transform.GetChild(3).tag);
        // The bitwise AND is 1 when each of the three counts is 1.
        Assert.Equal(1, Copies("Mud") & Copies("WreckZone") & Copies("SavePoint"));
        // Desert uses Path0 and no lava terrain; Volcano, tested below, uses Path2 and lava.
        Assert.Equal("Path0", LevelGenrator.instance.pathMatrial.mainTexture.name);
        Assert.Equal(0, Copies("LavaTerrain"));
    }

    [Fact]
    public void AllThirtyLevelFilesBuildAndTogetherPlaceEverySectionKind()
    {
        var placed = new System.Collections.Generic.HashSet<string>();
        // Builds all 30 files, 10 per mode, and collects every object name that appears in any of
        // them.
        foreach (var mode in new[] { "Desert", "Mountain", "Volcano" })
            for (int level = 0; level < 10; level++)
            {
                Level(mode, level);
                Assert.Empty(Engine.Exceptions);
                Assert.NotNull(Obj("EndingPoint"));
                placed.UnionWith(Engine.Live().Select(g => g.name));
            }
        // Every prefab that a section kind places under its own name; no section places plan3, plan12 or
        // Grass_20, the lava terrain and fire come with the Volcano mode, and the start points and lava
        // hills are renamed.
        string[] notByName = { "plan3", "plan12", "Grass_20", "LavaTarrien", "Lava_Fire_effect", "Start_point", "Lava_Dungra" };
        // Reflection lists LevelGenrator's public GameObject fields minus the exclusions. The
        // clone name of each prefab must appear in some level.
        var prefabs = typeof(LevelGenrator).GetFields().Where(f => f.FieldType == typeof(GameObject) && !notByName.Contains(f.Name))
            .Select(f => ((GameObject)f.GetValue(LevelGenrator.instance)).name + "(Clone)").ToList();
        // 52 prefab fields remain after the seven exclusions.
        Assert.Equal(52, prefabs.Count);
        Assert.All(prefabs, clone => Assert.Contains(clone, placed));
        Assert.Contains("LavaHillAnimation", placed);
        Assert.Contains("LavaHill", placed);
    }

    [Fact]
    public void VolcanoLevelsAddLavaAndFireAndAMissingFileIsReported()
    {
        // Volcano level 1 places one bomb, one lava fire and two lava terrains, exactly one of
        // which is a solid surface tagged over.
        Level("Volcano", 1);
        Assert.Equal(1, Copies("Bomb"));
        Assert.Equal(2, Copies("LavaTerrain"));
        Assert.Single(Engine.Live(), g => g.name == "LavaTerrain(Clone)" && g.tag == "over" && !g.GetComponent<BoxCollider>().isTrigger);
        Assert.Equal(1, Copies("LavaFire"));
        Assert.Equal("Path2", LevelGenrator.instance.pathMatrial.mainTexture.name);
        Assert.False(Obj("EndingPoint").transform.GetChild(1).gameObject.activeSelf);
        Assert.DoesNotContain("file not found", Output);
        // Level index 10 lies past 0–9, so there is no file and its absence is printed.
        Level("Volcano", 10);
        Assert.Contains("file not found====>", Output);
    }

    [Fact]
    public void TheTimerShowsTheTargetsAndCountsOnlyAfterTheStartLine()
    {
        // Level index 2 is shown as LEVEL 3, and its targets are 70 and 100 s.
        Level(levelId: 2);
        Assert.Equal("LEVEL 3", Child("StarDescription", 0, 0, 0, 3).GetComponent<Text>().text);
        Assert.Equal("Finish time more 100 Seconds", Child("StarDescription", 0, 0, 0, 0, 0).GetComponent<Text>().text);
        Assert.Equal("Finish time Between 70 to 100 Seconds", Child("StarDescription", 0, 0, 0, 1, 0).GetComponent<Text>().text);
        Assert.Equal("Finish time less 70 Seconds", Child("StarDescription", 0, 0, 0, 2, 0).GetComponent<Text>().text);
        // Before the start line is crossed, the timer stays at 00:00.
        Do("wait 1");
        Assert.Equal("00:00", TextOf("TimerText"));
        // 62.5 s reads 01:02: only whole seconds are shown, and 62 s = 1 min 2 s.
        Do("touch Start", "wait 62.5");
        Assert.Equal("01:02", TextOf("TimerText"));
    }

    [Fact]
    public void ARunRestartedAfterASavePointResumesItsTimeCoinsAndPlace()
    {
        Level();
        // Collects one coin, reaches a save point after 30 s, then wrecks. Continue from the
        // garage resumes the run.
        Do("touch Start", "touch Coin", "wait 30", "touch SavePoint", "touch over CarBody", "wait 3");
        Reload(Scenes.Garage);
        Do("wait 0.1", "click Homemanager clickOnContinus", "wait 0.1", "click StarDescription SetActive 0");
        // The car restarts at save point 1, z = 105, and SpawnPoint1 is hidden.
        Assert.Equal(105, Car.transform.position.z);
        Assert.False(Obj("SpawnPoint1").activeSelf);
        // The collected coin carries over to the resumed run.
        Assert.Equal("1", TextOf("Coins"));
        Do("wait 1.5");
        // The run is not touched at the start line again, so the roughly 30 s saved plus 1.5 s
        // reads 00:31, showing the timer resumes on its own.
        Assert.Equal("00:31", TextOf("TimerText"));
    }

    [Fact]
    public void ArrowKeysAndSpaceDriveSteerAndBrakeTheCar()
    {
        Level();
        // Holding UpArrow gives motorInput 1, full enginePower on all four wheels and an engine
        // volume of 0.8.
        Do("touch Start", "key UpArrow 0.5");
        Assert.Equal(1, InputSystem.instance.motorInput);
        Assert.All(Vehicle.Wheel_Colliders, w => Assert.Equal(Vehicle.enginePower, w.motorTorque));
        Assert.Equal(0.8f, Vehicle.car_sound.volume);
        // DownArrow reverses at half power: -enginePower / 2.
        Do("key DownArrow 0.1");
        Assert.Equal(-Vehicle.enginePower / 2, Vehicle.Wheel_Colliders[2].motorTorque);
        // LeftArrow steers to -maxSteer. With no throttle key held, the torque drops to 0.
        Do("key LeftArrow 0.1");
        Assert.Equal(-Vehicle.maxSteer, Vehicle.Wheel_Colliders[0].steerAngle);
        Assert.Equal(0, Vehicle.Wheel_Colliders[0].motorTorque);
        // Space brakes at brakePower. 0.1 s after release, the brake is off and the volume falls
        // back to 0.5.
        Do("key Space 0.1");
        Assert.Equal(Vehicle.brakePower, Vehicle.Wheel_Colliders[3].brakeTorque);
        Do("wait 0.1");
        Assert.Equal(0, Vehicle.Wheel_Colliders[3].brakeTorque);
        Assert.Equal(0.5f, Vehicle.car_sound.volume);
    }

    [Fact]
    public void AfterAWreckOrAFinishTheUpArrowGivesNoThrottle()
    {
        Level();
        // A wreck clears the up-arrow flag and motor input and disables the wheel colliders, so
        // later key holds give no throttle.
        Do("touch Start", "key UpArrow 0.1", "touch over CarBody", "key UpArrow 0.5");
        Assert.False(InputSystem.instance.up_arrow_flag);
        Assert.Equal(0, InputSystem.instance.motorInput);
        Assert.All(Vehicle.Wheel_Colliders, w => Assert.False(w.enabled));
        Level();
        // UpArrow stays held down through the finish, yet motor input still ends at 0 afterwards.
        Engine.SetKey(KeyCode.UpArrow, true);
        Do("touch Start", "wait 0.1", "touch finish", "wait 0.5");
        Assert.Equal(0, InputSystem.instance.motorInput);
    }

    [Fact]
    public void ACoinSpinsAndIsCollectedOnce()
    {
        Level();
        var coin = Obj("Coin");
        // The coin is already rotated before it is touched. Touching it hides its visual child,
        // adds one CoinCollect effect as a child, plays the sound and counts 1.
        Assert.NotEqual(Quaternion.identity, coin.transform.localRotation);
        Do("touch Coin");
        Assert.False(coin.transform.GetChild(0).gameObject.activeSelf);
        Do("wait 0.02");
        Assert.Equal(new[] { "CoinCollect(Clone)" }, Children(coin).Where(t => t.name.EndsWith("(Clone)")).Select(t => t.name));
        Assert.True(Obj("CoinSound").GetComponent<AudioSource>().isPlaying);
        Assert.Equal(1, Pref("Collected_coin"));
        Assert.Equal("1", TextOf("Coins"));
        // About 1 s later the coin is hidden, so the coin count drops by one.
        Do("wait 1.05");
        Assert.False(coin.activeSelf);
        Assert.Equal(Scenes.CoinsPerLevel - 1, Copies("Coin"));
    }

    [Fact]
    public void TheStartLineStartsTheRunAndTheLogTrapDropsThreeLogs()
    {
        Level();
        Do("touch Start");
        Assert.Equal(1, Pref("gameStart"));
        // The trap drops a log of mass 45 at once, a second one by 8.05 s, and a third within 18 s
        // after that, the last at (197, 53, 253).
        Do("touch LakdaPdvanoTag");
        Assert.Equal(1, Copies("WoodenLog"));
        Assert.Equal(45, Obj("WoodenLog(Clone)").GetComponent<Rigidbody>().mass);
        Do("wait 8.05");
        Assert.Equal(2, Copies("WoodenLog"));
        Do("wait 8", "wait 10");
        Assert.Equal(3, Copies("WoodenLog"));
        Assert.Equal(new Vector3(197, 53, 253), Engine.Live().Last(g => g.name == "WoodenLog(Clone)").transform.position);
    }

    /// <summary>Drives level LEVELID of MODE from the start line to the finish in SECONDS with COINS collected.</summary>
    void Finish(string mode, int levelId, float seconds, int coins, Action setUp = null)
    {
        // Collected_coin is set directly after the start line instead of touching coins. The 2.1 s
        // wait covers the finish.
        Level(mode, levelId, setUp: setUp);
        Do("touch Start");
        PlayerPrefs.SetInt("Collected_coin", coins);
        Do("wait " + seconds, "touch finish", "wait 2.1");
    }

    [Fact]
    public void FinishingInTimeGivesThreeStarsCoinsBonusAndUnlocksTheNextLevel()
    {
        // Finishing in 15 s with 5 coins gives 3 stars, unlocks level 2 and moves LevelID on to 1.
        // Coins rise by 1000 + 500, and the panel shows both numbers after 3 s. The analytics
        // event needs the availability flag seeded in setUp.
        Finish("Desert", 0, 15, 5, () => PlayerPrefs.SetInt("FireBase_Avail", 1));
        Assert.Equal(0, Pref("LockLevelID1"));
        Assert.Equal(3, Pref("LevelStr0"));
        Assert.Equal(3, Pref("Total_Star"));
        Assert.Equal(1000 + 500, Pref("TotalCoins"));
        Assert.Equal(15, Pref("Yore_Best_Time_0"));
        Assert.Equal(1, Pref("LevelID"));
        Assert.True(Obj("LevelComplete").activeSelf);
        Assert.Equal("Level 1 Completed", Child("LevelComplete", 0, 1, 0, 0).GetComponent<Text>().text);
        Assert.Equal("Star  :   3", Child("LevelComplete", 0, 1, 0, 1, 1).GetComponent<Text>().text);
        Assert.Contains("Analytics event: Level_1_Competed Level1=1", Output);
        // After the finish, every wheel brakes at 2000.
        Assert.All(Vehicle.Wheel_Colliders, w => Assert.Equal(2000, w.brakeTorque));
        Do("wait 3");
        Assert.Equal(1, Child("LevelComplete", 0, 1, 0, 1, 7, 2).GetComponent<Image>().fillAmount, 3);
        Assert.Equal("500", Child("LevelComplete", 0, 1, 0, 1, 3).GetComponent<Text>().text);
        Assert.Equal("1000", Child("LevelComplete", 0, 1, 0, 1, 2).GetComponent<Text>().text);
    }

    [Fact]
    public void StarsFollowTheFinishTimeAgainstTheLimitAndAreNotLostOnAReplay()
    {
        // A 70 s finish with 3 coins earns 2 stars and 700 + 100 coins.
        Finish("Desert", 0, 70, 3);
        Assert.Equal(2, Pref("LevelStr0"));
        Assert.Equal(2, Pref("Total_Star"));
        Assert.Equal(700 + 100, Pref("TotalCoins"));
        // The replay at 95 s is seeded with 3 stars and a 40 s best time. Neither is lowered,
        // while coins still pay 400 + 25.
        Finish("Desert", 0, 95, 0, () => { PlayerPrefs.SetInt("LevelStr0", 3); PlayerPrefs.SetInt("Total_Star", 3); PlayerPrefs.SetInt("Yore_Best_Time_0", 40); });
        Assert.Equal(3, Pref("LevelStr0"));
        Assert.Equal(3, Pref("Total_Star"));
        Assert.Equal(400 + 25, Pref("TotalCoins"));
        Assert.Equal(40, Pref("Yore_Best_Time_0"));
    }

    [Fact]
    public void TheTenthLevelOfAModeUnlocksTheNextModeAndShowsTheGameCompletePanel()
    {
        // Finishing Mountain's last level (index 9) unlocks Volcano's level 0, and a default of 1
        // makes a missing key fail. LevelID stays at 9 instead of moving on.
        Finish("Mountain", 9, 30, 4, () => PlayerPrefs.SetInt("FireBase_Avail", 1));
        Assert.Equal(0, PlayerPrefs.GetInt("Mode_3_LockLevelID0", 1));
        Assert.Equal(3, Pref("Mode_2_LevelStr9"));
        Assert.Equal(1000 + 400, Pref("TotalCoins"));
        Assert.Equal(9, Pref("LevelID"));
        Assert.True(Obj("GameComplete").activeSelf);
        Assert.Equal("CONGRATULATIONS, YOU HAVE COMPLETED ALL LEVELS IN MOUNTAIN.", Child("GameComplete", 1).GetComponent<Text>().text);
        Assert.False(Obj("TopPanel").activeSelf);
        // Replaying the same level must not log its completion event a second time, so the line
        // appears exactly once.
        Replay(30);
        Assert.Equal(1, Output.Split('\n').Count(l => l.StartsWith("Analytics event: Mountain_Level_10_Completed")));
        // Finishing Desert's last level unlocks level 0 of Mountain, the Mode_2_ keys.
        Finish("Desert", 9, 30, 0);
        Assert.Equal(0, PlayerPrefs.GetInt("Mode_2_LockLevelID0", 1));
        Assert.Equal("CONGRATULATIONS, YOU HAVE COMPLETED ALL LEVELS IN DESERT.", Child("GameComplete", 1).GetComponent<Text>().text);
    }

    /// <summary>Plays the level scene again in the same run, from the start line to the finish in SECONDS.</summary>
    static void Replay(float seconds)
    {
        // Reloads without Load, so PlayerPrefs and the session carry over from the previous run.
        Reload(Scenes.Level);
        Do("wait 0.1", "click StarDescription SetActive 0", "touch Start", "wait " + seconds, "touch finish", "wait 2.1");
    }

    [Fact]
    public void ALevelStartedAfterAFinishedOneCountsTimeAndCanBeCompleted()
    {
        Level();
        // The first run passes a save point and finishes. The next level must start at z = 0, not
        // at that old save point.
        Do("touch Start", "touch SavePoint", "wait 5", "touch finish", "wait 2.1");
        Reload(Scenes.Level);
        // Its timer counts from the start line (3.1 s reads 00:03), and full throttle still works.
        Do("wait 0.1", "click StarDescription SetActive 0", "touch Start", "key UpArrow 3.1");
        Assert.Equal(0, Car.transform.position.z);
        Assert.Equal("00:03", TextOf("TimerText"));
        Assert.Equal(Vehicle.enginePower, Vehicle.Wheel_Colliders[0].motorTorque);
        // LevelID moved to 1 on the first finish, so this replay completes level 1 with 3 stars.
        Replay(3);
        Assert.Equal(3, Pref("LevelStr1"));
        Assert.True(Obj("LevelComplete").activeSelf);
    }

    static void AssertWheelsThrownOffByPattern()
    {
        // The stored pattern, 1 to 4, picks the one wheel that keeps its box collider: 1 gives
        // wheel 2, 2 gives wheel 1, 3 gives none (-1), and 4 gives wheel 0.
        int pattern = Pref("Random_no_crash");
        int[] wheelWithCollider = { -1, 2, 1, -1, 0 };
        for (int w = 0; w < 4; w++)
        {
            // Every wheel gets a Rigidbody, whatever the pattern.
            Assert.NotNull(Vehicle.Wheel_Transforms[w].GetComponent<Rigidbody>());
            Assert.Equal(w == wheelWithCollider[pattern], Vehicle.Wheel_Transforms[w].GetComponent<BoxCollider>().enabled);
        }
        // Wheel 1 receives no force exactly when the pattern is 2.
        Assert.Equal(pattern == 2, Vehicle.Wheel_Transforms[1].GetComponent<Rigidbody>().force.magnitude == 0);
    }

    [Fact]
    public void ADesertWreckEndsTheRunOnceAndShowsTheFailPanelAfterThreeSeconds()
    {
        Level();
        Do("touch Start", "touch over CarBody");
        // The bitwise AND is 1 when each of the three flags is 1.
        Assert.Equal(1, Pref("gameover") & Pref("time_stop") & Pref("gameover_oncetime_call_flag"));
        // A wreck starts a 1 s camera shake and the blast sound, swaps in mesh car_meshs[0], makes
        // the paint metallic, and adds one fire child and one explosion.
        Assert.Equal(1, SmoothFollow.instance.shakeDuration);
        Assert.True(Vehicle.car_Blast_sound.isPlaying);
        Assert.Same(Vehicle.car_meshs[0], Car.transform.GetChild(0).GetChild(1).GetChild(1).GetChild(0).GetComponent<MeshFilter>().mesh);
        Assert.Equal(1, Vehicle.ColorPaint_maretial.GetFloat("_Metallic"));
        Assert.Single(Children(Car), t => t.name == "Fire(Clone)");
        Assert.Equal(1, Copies("Explosion"));
        AssertWheelsThrownOffByPattern();
        // A second wreck touch adds no more fire. The explosion is gone by 2.9 s, the fail panel
        // appears between 2.9 and 3.1 s, and the car is then kinematic.
        Do("touch over CarBody", "wait 2.9");
        Assert.Single(Children(Car), t => t.name == "Fire(Clone)");
        Assert.Equal(0, Copies("Explosion"));
        Assert.False(Obj("LevelFailed").activeSelf);
        Do("wait 0.2");
        Assert.True(Obj("LevelFailed").activeSelf);
        Assert.True(Car.GetComponent<Rigidbody>().isKinematic);
    }

    [Fact]
    public void MountainAndVolcanoWrecksShowTheFailPanelAfterSixSeconds()
    {
        Level("Mountain", 0, 2);
        // Car 2 wrecks on Mountain without a start-line touch. The fail panel appears between 5.9
        // and 6.1 s.
        Do("touch over CarBody", "wait 5.9");
        Assert.Equal(1, Pref("gameover"));
        Assert.Same(Vehicle.car_meshs[0], Car.transform.GetChild(0).GetChild(1).GetChild(2).GetComponent<MeshFilter>().mesh);
        Assert.False(Obj("LevelFailed").activeSelf);
        Do("wait 0.2");
        Assert.True(Obj("LevelFailed").activeSelf);
        Level("Volcano", 0);
        // A bomb touching the car body does not end the run; touching FR does.
        Do("touch bomb CarBody");
        Assert.Equal(0, Pref("gameover"));
        Do("touch bomb FR");
        Assert.Equal(1, Pref("gameover"));
        AssertWheelsThrownOffByPattern();
        Do("wait 6.1");
        Assert.True(Obj("LevelFailed").activeSelf);
    }

    [Fact]
    public void AWreckNeverRepeatsTheLastWheelPattern()
    {
        // Each earlier pattern from 1 to 3 is tried with three seeds. The new pattern must differ
        // from the earlier one and stay within 1 to 4.
        for (int last = 1; last <= 3; last++)
            for (int seed = 0; seed < 3; seed++)
            {
                UnityEngine.Random.InitState(seed);
                Level(setUp: () => PlayerPrefs.SetInt("Random_no_crash", last));
                Do("touch over CarBody");
                Assert.NotEqual(last, Pref("Random_no_crash"));
                Assert.InRange(Pref("Random_no_crash"), 1, 4);
                AssertWheelsThrownOffByPattern();
            }
    }

    [Fact]
    public void ObstaclesPushStopOrBlowUpTheCarAndSavePointsAreCounted()
    {
        Level();
        var body = Car.GetComponent<Rigidbody>();
        // hummer1 pushes the car with a force of 2000 along x.
        Do("touch hummer1");
        Assert.Equal(2000, body.force.x, 1);
        // Supports1 plays the crash sound, stores car_crash_sound as 1, brakes every wheel and
        // gets a Rigidbody of its own.
        Do("touch Supports1");
        Assert.True(Vehicle.car_crash.isPlaying);
        Assert.Equal(1, Pref("car_crash_sound"));
        Assert.All(Vehicle.Wheel_Colliders, w => Assert.Equal(Vehicle.brakePower, w.brakeTorque));
        Assert.NotNull(Obj("Supports1").GetComponent<Rigidbody>());
        // Hurdle9 adds 7000 more along x, for a total of 9000.
        Do("touch Hurdle9");
        Assert.Equal(7000, body.force.x - 2000, 1);
        // BarrelRight throws the car up with 6000, gets a Rigidbody, adds an explosion to the car
        // and swaps the body mesh to car_meshs[1].
        Do("touch BarrelRight");
        Assert.Equal(6000, body.force.y, 1);
        Assert.NotNull(Obj("BarrelRight").GetComponent<Rigidbody>());
        Assert.Single(Children(Car), t => t.name == "Explosion(Clone)");
        Assert.Same(Vehicle.car_meshs[1], Car.transform.GetChild(0).GetChild(1).GetChild(2).GetComponent<MeshFilter>().mesh);
        // The save point stores SpawnPointNo as 1 and stops counting as a live save point.
        Do("touch SavePoint");
        Assert.Equal(1, Pref("SpawnPointNo"));
        Assert.Equal(0, Copies("SavePoint"));
        // LakdaNoPull gains its Rigidbody between 1.9 and 2.1 s after the touch.
        Do("touch LakdaNoPull", "wait 1.9");
        Assert.Null(Obj("LakdaNoPull").GetComponent<Rigidbody>());
        Do("wait 0.2");
        Assert.NotNull(Obj("LakdaNoPull").GetComponent<Rigidbody>());
    }

    [Fact]
    public void MudDirtiesTheTyresShowsParticlesAtFullThrottleAndWashesOff()
    {
        Level();
        // Mud on FR sets the muddy normal map on the tyre material.
        Do("touch Start", "touch garo FR");
        Assert.Same(Vehicle.tire_garo_texture, Vehicle.tyre_maretial.GetTexture("_BumpMap"));
        // Mud particles show at full throttle, hide 0.1 s after release, and do not show once the
        // car has left the mud.
        Do("key UpArrow 0.2");
        Assert.All(Vehicle.tire_garo_partical, p => Assert.True(p.activeSelf));
        Do("wait 0.1");
        Assert.All(Vehicle.tire_garo_partical, p => Assert.False(p.activeSelf));
        Do("key UpArrow 0.2", "leave garo FR");
        Assert.All(Vehicle.tire_garo_partical, p => Assert.False(p.activeSelf));
        // The normal map is cleared between 5.9 and 6.1 s after leaving the mud.
        Do("wait 5.9");
        Assert.NotNull(Vehicle.tyre_maretial.GetTexture("_BumpMap"));
        Do("wait 0.2");
        Assert.Null(Vehicle.tyre_maretial.GetTexture("_BumpMap"));
    }

    [Fact]
    public void PauseStopsTimeAndSoundsAndResumes()
    {
        Level();
        var music = Obj("Music").GetComponent<AudioSource>();
        Assert.True(music.isPlaying);
        // The game is paused 1.1 s after the start line, then 5 s pass. timeScale stays 0, the
        // timer stays at 00:01, the car is kinematic and the music is stopped.
        Do("touch Start", "wait 1.1", "click PauseMan Pause", "wait 5");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Obj("PauseMenu").activeSelf);
        Assert.True(Car.GetComponent<Rigidbody>().isKinematic);
        Assert.False(music.isPlaying);
        Assert.Equal("00:01", TextOf("TimerText"));
        // A second Pause reverses every one of these.
        Do("click PauseMan Pause");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Obj("PauseMenu").activeSelf);
        Assert.False(Car.GetComponent<Rigidbody>().isKinematic);
        Assert.True(music.isPlaying && Vehicle.car_sound.isPlaying);
        // The pause menu's sound button stores Music as 1, stops the music and shows sprite 1.
        Do("click PauseMan sound_on_off_btn_click");
        Assert.Equal(1, Pref("Music"));
        Assert.False(music.isPlaying);
        Assert.Same(PauseMan.instance.sound_on_off_sprite[1], Child("PauseMenu", 0, 1, 0, 0, 2).GetComponent<Image>().sprite);
    }

    [Fact]
    public void PauseWaitsWhileTheTargetsShowOrTimeIsStopped()
    {
        Level();
        // While the targets panel shows, Pause does nothing. After a wreck stops the time, it also
        // does nothing.
        Obj("StarDescription").SetActive(true);
        Do("click PauseMan Pause");
        Assert.Equal(1, Time.timeScale);
        Do("click StarDescription SetActive 0", "touch over CarBody", "click PauseMan Pause");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Obj("PauseMenu").activeSelf);
    }

    [Fact]
    public void TheCameraFollowsTheCarAndShakesForAboutASecondAfterAWreck()
    {
        Level();
        var camera = Obj("Main Camera(Clone)").transform;
        // The camera keeps an offset of (0, 5, -10) from the car. Positions are compared as
        // formatted text, which rounds the components.
        Assert.Equal(new Vector3(0, 5, -10).ToString(), camera.position.ToString());
        Car.transform.position = new Vector3(10, 0, 50);
        Do("wait 0.02");
        Assert.Equal(new Vector3(10, 5, 40).ToString(), camera.position.ToString());
        // Looking at the car from that offset, the downward tilt is 5 / √(5² + 10²) ≈ 0.447.
        Assert.Equal(0.447f, Vector3.Dot(camera.forward, Vector3.up) * -1, 2);
        // The shake counts down from 1 s: about 0.5 s is left after 0.5 s, and it reaches 0 by 1.1
        // s, when the camera is back on its offset.
        Do("touch over CarBody", "wait 0.5");
        Assert.InRange(SmoothFollow.instance.shakeDuration, 0.4f, 0.6f);
        Assert.NotEqual(new Vector3(10, 5, 40).ToString(), camera.position.ToString());
        Do("wait 0.6");
        Assert.Equal(0, SmoothFollow.instance.shakeDuration);
        Assert.Equal(new Vector3(10, 5, 40).ToString(), camera.position.ToString());
    }

    [Fact]
    public void FireBarrelsCarryFireAndSmokeAtTheirPlaceholders()
    {
        Level();
        // The fire sits 1.2 above the barrel's origin. The smoke is doubled in scale and sits 2
        // above the barrel in world space.
        var barrel = Obj("FireBarrelRight(Clone)").transform;
        var fire = Children(barrel.gameObject).Single(t => t.name == "BarrelFire(Clone)");
        var smoke = Children(barrel.gameObject).Single(t => t.name == "BarrelSmoke(Clone)");
        Assert.Equal(new Vector3(0, 1.2f, 0), fire.localPosition);
        Assert.Equal(new Vector3(2, 2, 2), smoke.localScale);
        Assert.Equal(barrel.position + new Vector3(0, 2, 0), smoke.position);
    }
}
