// The game's scenes, built in code from its scripts as the scene files would hold them: build index 0
// and 1 the menu, 2 the race. Missing art is blank: empty objects, renderers with blank materials,
// empty clips.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

/// <summary>
/// Builds each scene in code. Register maps build indexes to builder methods, and each builder
/// creates named GameObjects, adds the game's scripts with Script and wires their public fields to
/// the objects it made. Script runs the builder's setter first and then Fill, which gives each
/// still-null public object field a new blank object named after the field through New. The helpers
/// Obj, Box, At and Label return what they make so calls can be nested, while CarModels, Road and
/// TrafficCar build the shared car and road pieces.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // Indexes 0 and 1 both run Menu, so loading either gives the same objects.
        Engine.RegisterScene(0, Menu);
        Engine.RegisterScene(1, Menu);
        Engine.RegisterScene(2, Race);
    }

    static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        var go = new GameObject(name);
        if (parent != null)
        {
            // The parent is set before SetActive. An object made inactive stays inactive in the
            // hierarchy, and an active child of an inactive panel is hidden with it.
            go.transform.parent = parent.transform;
        }
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// Box and At return the object they were given so calls chain, e.g. At(Box(Obj("Finish"), 60,
    /// 10, 2), 0, 0, 2000).
    /// </summary>
    static GameObject Box(GameObject go, float x, float y, float z)
    {
        go.AddComponent<BoxCollider>().size = new Vector3(x, y, z);
        return go;
    }

    static GameObject At(GameObject go, float x, float y, float z)
    {
        go.transform.localPosition = new Vector3(x, y, z);
        return go;
    }

    static Text Label(string name, GameObject parent)
    {
        // The label is a new child named after the text, so Host's bare show lists it by that name
        // once its text is not blank.
        return Obj(name, parent).AddComponent<Text>();
    }

    /// <summary>Gives each Text field of the script a label of its name under the panel that shows it.</summary>
    static void Labels(Component script, GameObject panel)
    {
        // GetFields without flags returns the public fields, inherited and static ones included,
        // and each Text field gets its own child of the panel.
        foreach (FieldInfo field in script.GetType().GetFields())
        {
            if (field.FieldType == typeof(Text))
            {
                field.SetValue(script, Label(field.Name, panel));
            }
        }
    }

    static GameObject[] Children(string name, GameObject parent, int count, bool active = true)
    {
        var list = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            // Names count from 1, e.g. Children("Wheel", car, 3) makes Wheel1, Wheel2 and Wheel3.
            list[i] = Obj(name + (i + 1), parent, active);
        }
        return list;
    }

    /// <summary>Adds the script, lets set fill what the scene wires, and gives the unset public object fields new objects named after the field.</summary>
    static T Script<T>(GameObject go, Action<T> set = null, int arrays = 12) where T : Component, new()
    {
        T script = go.AddComponent<T>();
        // set runs before Fill, so every field the scene wires is non-null by then and Fill leaves
        // it alone. The arrays argument sets the length of arrays Fill creates, and 0 gives empty
        // arrays.
        set?.Invoke(script);
        Fill(script, arrays);
        return script;
    }

    static void Fill(Component script, int arrays)
    {
        // Only public instance fields declared by the script's own class are filled. Value-type
        // fields never read as null and New makes nothing for strings, so numbers, bools and
        // strings keep their defaults.
        foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            // The type pattern both skips fields whose type New cannot make and binds the made
            // object.
            if (field.GetValue(script) == null && New(field.FieldType, field.Name, script.gameObject, arrays) is object value)
            {
                field.SetValue(script, value);
            }
        }
    }

    static object New(Type type, string name, GameObject owner, int arrays)
    {
        if (type == typeof(GameObject))
        {
            return Obj(name, owner);
        }
        if (type == typeof(Transform))
        {
            // For a Transform field the new child's own transform is used rather than adding one.
            // This check has to come before the general component case, because Transform is
            // itself a Component.
            return Obj(name, owner).transform;
        }
        if (typeof(Component).IsAssignableFrom(type))
        {
            return Obj(name, owner).AddComponent(type);
        }
        if (type == typeof(AudioClip))
        {
            return new AudioClip { name = name };
        }
        if (type == typeof(Material))
        {
            return new Material { name = name };
        }
        if (type.IsArray)
        {
            // Elements are named after the field with a 1-based index, and nested arrays get
            // length 0. For example, a GameObject[] field "lights" with arrays 12 gets children
            // lights1 to lights12, while an element type New cannot make is left at its default.
            Array array = Array.CreateInstance(type.GetElementType(), arrays);
            for (int i = 0; i < arrays; i++)
            {
                array.SetValue(New(type.GetElementType(), name + (i + 1), owner, 0), i);
            }
            return array;
        }
        return null;
    }

    /// <summary>Car models 1 to 12, each a body with three blank paint materials and wheels 1 to 11.</summary>
    static GameObject[] CarModels(GameObject parent, out GameObject[] bodies, out GameObject[][] wheels)
    {
        GameObject[] cars = Children("Car", parent, 12);
        bodies = new GameObject[12];
        wheels = new GameObject[12][];
        for (int i = 0; i < 12; i++)
        {
            bodies[i] = Obj("Body", cars[i]);
            bodies[i].AddComponent<MeshRenderer>().materials = new[] { new Material(), new Material(), new Material() };
            // wheels[i] belongs to cars[i]; GameGarage hands these sets to the wheel script as
            // tyres1 to tyres12.
            wheels[i] = Children("Wheel", cars[i], 11);
        }
        return cars;
    }

    static void Menu()
    {
        GameObject camera = Obj("Camera");
        camera.AddComponent<AudioListener>();
        GameObject menu = Obj("Menu");
        GameObject mainMenu = Obj("MainMenu");
        // Every panel but MainMenu starts inactive, so the main menu is the only panel active in
        // the hierarchy when the scene loads.
        GameObject gameMode = Obj("GameMode", null, false);
        GameObject levels = Obj("TrafficDriverLevelSelection", null, false);
        GameObject environment = Obj("EnvironmentSelection", null, false);
        GameObject wheather = Obj("WheatherSelection", null, false);
        GameObject ways = Obj("WaysSelectionEndLess", null, false);
        GameObject settings = Obj("MenuSettings", null, false);
        GameObject garage = Obj("Garage", null, false);

        mainMenu.AddComponent<AudioSource>();
        mainMenu.AddComponent<Animator>();
        Script<MainMenu>(mainMenu, m =>
        {
            m.GameMode = gameMode;
            m.Garage = garage;
            m.Menu = menu;
            m.levels = levels;
            m.settingss = settings;
            // Quit is a new top-level object, created inactive, rather than a child of the main
            // menu.
            m.Quit = Obj("Quit", null, false);
            m.cam = camera;
        });
        Script<Gif>(Obj("Gif", menu));

        gameMode.AddComponent<AudioSource>();
        Script<GameMode>(gameMode, g =>
        {
            g.menu = menu;
            g.mode = gameMode;
            g.cam = camera;
            g.Levels = levels;
            g.environment = environment;
        });

        GameObject[] pages = Children("LevelsPage", levels, 3);
        var locks = new GameObject[32];
        for (int i = 0; i < 32; i++)
        {
            // Locks are numbered from 2 and spread over the three pages by (i + 1) / 11. Lock2 to
            // Lock11 (ten) go to the first page, Lock12 to Lock22 to the second and Lock23 to
            // Lock33 to the third.
            locks[i] = Obj("Lock" + (i + 2), pages[(i + 1) / 11]);
        }
        GameObject instructions = Obj("Instructions", levels, false);
        Script<TrafficDriverLevelSelection>(levels, l =>
        {
            l.Levels = levels;
            l.mode = gameMode;
            l.mainMenu = mainMenu.transform;
            l.instrutions = instructions;
            // The mission and reward labels sit under the inactive instructions panel, so they
            // stay hidden until that panel is shown.
            l.rewardtxt = Label("rewardtxt", instructions);
            l.missiontxt = Label("missiontxt", instructions);
            l.oneLevel = pages[0];
            l.secondLevel = pages[1];
            l.thirdLevel = pages[2];
            l.LockedButtons = locks;
            // The loading object starts inactive and gets its animation script by AddComponent, so
            // Fill does not run on that script.
            l.loadingssss = Obj("Loading", levels, false);
            l.loadingssss.AddComponent<LoadingAnim>();
        });

        environment.AddComponent<AudioSource>();
        Script<EnvironmentSelection>(environment, e =>
        {
            e.gameMode = gameMode;
            e.Wheather = wheather;
        });
        // Each endless-mode panel holds the next one. EnvironmentSelection gets the weather panel
        // and WheatherSelection gets the ways panel, which ChooseWheather activates.
        Script<WheatherSelection>(wheather, w => w.ways = ways);
        Script<WaysSelectionEndLess>(ways);
        // Passing 0 as arrays gives any unwired array field of MenuSettings an empty array instead
        // of twelve new objects.
        Script<MenuSettings>(settings, s =>
        {
            s.soundOn = Obj("SoundOn", settings);
            s.soundOff = Obj("SoundOff", settings);
        }, 0);

        GameGarage(garage, menu, camera);

        GameObject iap = Obj("IAPWindow");
        // The IAP window script gets its own object as Iaps, and the enabler points at that same
        // object.
        Script<IAPWindow>(iap, w => w.Iaps = iap);
        Script<IAPWindowEnabler>(Obj("IAPWindowEnabler"), w => w.IAP = iap);
        // New makes nothing for strings, so Fill leaves this field alone and the id has to be set
        // here.
        Script<RewardedVideo_Admob>(Obj("RewardedVideo_Admob"), r => r.rewardedVideoID = "rewarded-video");
        Script<LoadingAds>(Obj("LoadingAds"));
        Script<StartAppBackPlugin>(Obj("StartAppBackPlugin"));
    }

    static void GameGarage(GameObject garage, GameObject menu, GameObject camera)
    {
        // The garage cars come from CarModels under a Cars object. The colour script gets their
        // bodies, the wheel script gets the cars and their wheel sets, and the selection script
        // gets each car by number.
        GameObject[] cars = CarModels(Obj("Cars", garage), out GameObject[] bodies, out GameObject[][] wheels);
        GameObject buttons = Obj("GarageButtons", garage);
        GameObject paint = Obj("PaintPanel", garage);
        GameObject wheelPanel = Obj("WheelPanel", garage);
        GameObject upgrade = Obj("CarModification", garage);

        GameObject color = Obj("ModificationColor", garage);
        color.AddComponent<AudioSource>();
        Script<ModificationColor>(color, c =>
        {
            c.Players = bodies;
            // Only the fifth car, cars[4], gets doors: two children, Door1 and Door2, each given a
            // renderer.
            c.Doors = Children("Door", cars[4], 2);
            foreach (GameObject door in c.Doors)
            {
                door.AddComponent<MeshRenderer>();
            }
            c.LockedColorsButton = Obj("ColorBuyButton", paint);
            c.notenoughCash = Obj("ColorNotEnoughCash", paint);
            c.colorPriceText = Label("ColorPrice", paint);
            // Ten entries are set here. Left null, Fill would make a bool array of the arrays
            // length, 12 by default, all false.
            c.isCarColors = new bool[10];
        });

        GameObject wheel = Obj("ModificationWheel", garage);
        // Every car's wheel set is wired by hand, and arrays 0 gives any other unwired array field
        // an empty array.
        Script<ModificationWheel>(wheel, w =>
        {
            w.Players = cars;
            w.LockedColorsButton = Obj("WheelBuyButton", wheelPanel);
            w.notenoughCash = Obj("WheelNotEnoughCash", wheelPanel);
            w.priceText = Label("WheelPrice", wheelPanel);
            w.tyres1 = wheels[0];
            w.tyres2 = wheels[1];
            w.tyres3 = wheels[2];
            w.tyres4 = wheels[3];
            w.tyres5 = wheels[4];
            w.tyres6 = wheels[5];
            w.tyres7 = wheels[6];
            w.tyres8 = wheels[7];
            w.tyres9 = wheels[8];
            w.tyres10 = wheels[9];
            w.tyres11 = wheels[10];
            w.tyres12 = wheels[11];
        }, 0);

        GameObject selection = Obj("CarSelection", garage);
        selection.AddComponent<AudioSource>();
        Script<CarSelection>(selection, s =>
        {
            s.car1 = cars[0];
            s.car2 = cars[1];
            s.car3 = cars[2];
            s.car4 = cars[3];
            s.car5 = cars[4];
            s.car6 = cars[5];
            s.car7 = cars[6];
            s.car8 = cars[7];
            s.car9 = cars[8];
            s.car10 = cars[9];
            s.car11 = cars[10];
            s.car12 = cars[11];
            s.Menu = menu;
            s.Garage = garage;
            s.cameeee = camera;
            // ModificationButtons is a child of GarageButtons. The selection script's wheel object
            // is the same object that carries ModificationWheel.
            s.ModificationButtons = Obj("ModificationButtons", buttons);
            s.ModificationWheeelGameObject = wheel;
        });

        Script<ModificationPanal>(Obj("ModificationPanal", garage), p =>
        {
            p.garage = buttons;
            p.modficationColor = paint;
            p.modficationWheel = wheelPanel;
            p.colorback = Obj("ColorBack", garage);
            p.modficationUpgrade = upgrade;
        });
        Script<CarModification>(upgrade);
    }

    /// <summary>A road piece prefab whose "Fire" trigger at its start, tall enough for the jungle piece's height, adds the next piece.</summary>
    static GameObject Road(string name)
    {
        GameObject road = Obj(name);
        // The trigger is a child at the road's own origin, 60 wide, 40 high and 2 deep, tagged
        // Fire. The road object itself gets no collider.
        Box(Obj("Fire", road), 60, 40, 2).tag = "Fire";
        return Engine.Prefab(road);
    }

    /// <summary>A traffic car: tagged body box, its tyres, indicators and lights, its ray origin at its front, and a wider near-miss trigger.</summary>
    static GameObject TrafficCar(Type type)
    {
        // The body box is 2 wide, 10 high and 4 long, the same size as the player and police
        // boxes.
        GameObject car = Box(Obj(type.Name), 2, 10, 4);
        car.tag = "Traffic";
        car.AddComponent<AudioSource>();
        Component script = car.AddComponent(type);
        // rb and RaycastShooter are looked up by name on the given type, so each type passed in
        // needs public fields with those names. They are set before Fill, which then skips them.
        type.GetField("rb").SetValue(script, car.AddComponent<Rigidbody>());
        // At z 1.9 the ray origin sits just inside the front face of the 4-long box, whose
        // half-length is 2.
        type.GetField("RaycastShooter").SetValue(script, At(Obj("RaycastShooter", car), 0, 0, 1.9f));
        // Every traffic car gets four-entry arrays.
        Fill(script, 4);
        // The near-miss box is 8 wide against the body's 2, reaching 3 units past each side. A car
        // passing that close beside it enters the trigger without touching the body.
        Box(Obj("NearMiss", car), 8, 10, 4).AddComponent<NearMiss>();
        return Engine.Prefab(car);
    }

    static void Race()
    {
        // The player is a tagged box at the origin. playerBIKEControl on it fails the level when
        // something tagged Traffic or Police enters its trigger before a win.
        GameObject player = Box(Obj("Player"), 2, 10, 4);
        player.tag = "Player";
        // The camera starts 30 up and 20 behind the player, and TopDownCamera follows the player's
        // transform.
        GameObject camera = At(Obj("Camera"), 0, 30, -20);
        GameObject gamePlay = Obj("GamePlay");
        GameObject sucess = Obj("Sucess");
        GameObject models = Obj("CarModels", player);
        // The player's car models hang under CarModels on the player, and CarInstantiate gets the
        // cars and their bodies; the wheel sets are discarded.
        GameObject[] cars = CarModels(models, out GameObject[] bodies, out _);
        GameObject city = Obj("City"), jungle = Obj("Jungle"), desert = Obj("Desert");
        var carSlider = Obj("CarSlider", gamePlay).AddComponent<Slider>();
        var policeSlider = Obj("PoliceCarSlider", gamePlay).AddComponent<Slider>();
        GameObject popup = Obj("NearMissPopup");
        popup.tag = "1000";
        Obj("1000", popup).AddComponent<AudioSource>();

        camera.AddComponent<AudioSource>();
        Script<TopDownCamera>(camera, c => c.target = player.transform);
        // CameraShake starts disabled. Enabling it records the camera's place at that moment, and
        // disabling puts the camera back there.
        camera.AddComponent<CameraShake>().enabled = false;
        camera.AddComponent<RMCSmoothFollow>();
        camera.AddComponent<BloomAndFlares>();
        camera.AddComponent<MotionBlur>();
        Script<FollowCar>(Obj("FollowCar"), f => f.Player = player);

        Script<readycounter>(Obj("readycounter"));
        player.AddComponent<Animator>();
        player.AddComponent<AudioSource>();
        // Several scripts share the player object, so Fill puts their unwired objects under the
        // player as well.
        Script<playerBIKEControl>(player);
        Script<SpeedAndBreakController>(player, s =>
        {
            s.NosButton = Obj("NosButton", gamePlay);
            s.NosMuzzle = Obj("NosMuzzle");
            // The muzzle gets its script before Engine.Prefab is called on it.
            Script<EndBlinkDestroy>(s.NosMuzzle);
            Engine.Prefab(s.NosMuzzle);
        });
        Script<PoliceChaseLevels>(player, p =>
        {
            p.Carslid = carSlider;
            p.PoliceCarslid = policeSlider;
        });
        Script<InstantiateEnvironment>(player, e =>
        {
            e.environment = Road("CityRoad");
            e.environment1 = Road("JungleRoad");
            e.environment2 = Road("DesertRoad");
        });
        Script<CarInstantiate>(player, c =>
        {
            c.carsss = cars;
            c.PlayerCarColors = bodies;
        });
        GameObject suspension = Obj("CarRaceAndBreakSuspension", player);
        suspension.AddComponent<AudioSource>();
        Script<CarRaceAndBreakSuspension>(suspension, c =>
        {
            c.cam = camera;
            foreach (string sound in new[] { "raceSound", "breakSound", "normalSound" })
            {
                GameObject source = Obj(sound, suspension);
                source.AddComponent<AudioSource>();
                // The three sound objects are assigned by field name, so CarRaceAndBreakSuspension
                // needs public fields named raceSound, breakSound and normalSound that accept a
                // GameObject.
                typeof(CarRaceAndBreakSuspension).GetField(sound).SetValue(c, source);
            }
        });
        Obj("PlayerSignal", player).AddComponent<Light>().gameObject.AddComponent<PlayerSignalOff>();
        Obj("Signal", player).AddComponent<MeshRenderer>().gameObject.AddComponent<SIgnalEnabler>();
        // A 60-wide box 30 behind the player, tagged BackCollider. As a child of the player it
        // moves with the player.
        At(Box(Obj("BackCollider", player), 60, 10, 1), 0, 0, -30).tag = "BackCollider";

        Type[] traffic =
        {
            typeof(TrafficDriveCar23), typeof(TrafficDriveCar54), typeof(TrafficDrivePickUp3C), typeof(TrafficDriveTrafficCar004),
            typeof(TrafficDriveTrafficCar009), typeof(TrafficDriveVan), typeof(TrafficDrivepickUp), typeof(TrafficDriverTrafficCars),
            typeof(TrafficDriveCar43), typeof(TrafficDriveNavigator), typeof(TrafficDriveSample), typeof(TrafficDriveTaxi2A),
            typeof(TrafficDriveTrafficCar014), typeof(TrafficDriverCar11)
        };
        // Each of the 14 types becomes its own prefab through TrafficCar, in the order listed.
        GameObject[] prefabs = Array.ConvertAll(traffic, TrafficCar);
        // The spawner is a child 200 ahead of the player, so it stays that far ahead as the player
        // moves.
        Script<InstantiateTrafficCars>(At(Obj("InstantiateTrafficCars", player), 0, 0, 200), t =>
        {
            t.Player = player;
            t.TrafficCars = prefabs;
            // The range 8..13 takes indexes 8 to 12: the five prefabs from TrafficDriveCar43 to
            // TrafficDriveTrafficCar014.
            t.TrafficCars1 = prefabs[8..13];
        });

        // The police car starts 60 behind the player, tagged Police, and Fill gives it four-entry
        // arrays.
        GameObject policeCar = At(Box(Obj("PoliceCar"), 2, 10, 4), 0, 0, -60);
        policeCar.tag = "Police";
        policeCar.AddComponent<AudioSource>();
        Script<PoliceCarchasse>(policeCar, p =>
        {
            p.Player = player;
            p.Carslid = policeSlider;
        }, 4);

        GameObject sections = Obj("Sections");
        // Eleven sections, Section1 to Section11, all inactive. FinishLines gets one FinishLine
        // child per section, in the same order as Levels.
        GameObject[] levels = Children("Section", sections, 11, false);
        Script<LevelsManagement>(Obj("LevelsManagement"), l =>
        {
            l.Levels = levels;
            l.FinishLines = Array.ConvertAll(levels, s => Obj("FinishLine", s));
            l.city = city;
            l.jungle = jungle;
            l.desert = desert;
        });
        Script<EnvironmentAndModeManager>(Obj("EnvironmentAndModeManager"), e =>
        {
            e.city = city;
            e.jungle = jungle;
            e.desert = desert;
        });
        Script<SkyboxChanger>(Obj("SkyboxChanger"));
        Script<EfffectsEnablerFog>(Obj("EfffectsEnablerFog"));
        // Eleven success cameras are made, and only the first two get scripts.
        GameObject[] sucessCameras = Children("SucessCamera", Obj("SucessCameras"), 11);
        Script<RotateAround>(sucessCameras[0], r => r.cars = player.transform);
        Script<EndAnimationCamera>(sucessCameras[1], e => e.player = player);
        // The finish box is 2000 ahead of the player's start, 60 wide, and gets the success panel,
        // the player, the gameplay UI, the camera and all eleven cameras.
        Script<LevelClearedEnd>(At(Box(Obj("Finish"), 60, 10, 2), 0, 0, 2000), l =>
        {
            l.sucesss = sucess;
            l.player = player;
            l.gamePlay = gamePlay;
            l.cam = camera;
            l.SucessCamera = sucessCameras;
        });
        // Two NOS pickups, at z 400 and 1200, each a tagged box with RotateNos.
        foreach (float z in new[] { 400f, 1200f })
        {
            GameObject nos = At(Box(Obj("NOS"), 4, 10, 4), 0, 0, z);
            nos.tag = "NOS";
            Script<RotateNos>(nos);
        }
        // A scene-level trigger at z 1000, the same 60 by 10 by 2 box as the finish but tagged
        // Fire.
        At(Box(Obj("Fire"), 60, 10, 2), 0, 0, 1000).tag = "Fire";

        GameObject completed = Obj("LevelCompletedCanvasDisplay");
        completed.AddComponent<AudioSource>();
        Script<LevelCompletedCanvasDisplay>(completed, l =>
        {
            l.gameplayButtons = gamePlay;
            l.SucessCanvas = Obj("SucessCanvas", completed);
            // Labels runs inside set, before Fill, so each Text field gets a label under the
            // canvas. Otherwise Fill would put it on a new child of the script's own object.
            Labels(l, l.SucessCanvas);
        });
        GameObject failed = Obj("LevelFailed");
        failed.AddComponent<AudioSource>();
        Script<LevelFailed>(failed, l =>
        {
            l.gameplayButtons = gamePlay;
            l.Cam = camera;
            l.failedCanvas = Obj("FailedCanvas", failed);
            Labels(l, l.failedCanvas);
        });
        GameObject timer = Obj("Timer", gamePlay);
        Script<TimeForLevel>(Obj("TimeForLevel"), t =>
        {
            t.Timesss = timer;
            // The timer label sits under the Timer object inside GamePlay.
            t.TimerText = Label("TimerText", timer);
        });
        // The scripts from here on are wired by Fill alone, each on its own new object.
        Script<NearMissManager>(Obj("NearMissManager", gamePlay));
        GameObject pause = Obj("PauseGame");
        pause.AddComponent<AudioSource>();
        Script<PauseGame>(pause);
        Script<HandAnimation>(Obj("HandAnimation", gamePlay));
        Script<GamePlaySound>(Obj("GamePlaySound"));
        Script<EnvironmentAds>(Obj("EnvironmentAds"));
        Script<RewardCoins>(Obj("RewardCoins", gamePlay));
        Script<RotateRemovebutton>(Obj("RemoveButton", gamePlay));
        Script<RoataionSeetter>(Obj("RoataionSeetter"));
        Script<HideAnim>(Obj("HideAnim", gamePlay));
        Script<PlayerEndMovement>(Obj("PlayerEndMovement"));
    }
}
