// The scenes' builders: each makes a scene's objects with their scripts and Inspector values, as
// Unity loads them from the scene files. Art is a blank placeholder: objects with just the children
// and components that the scripts reach.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;

/// <summary>
/// Each builder creates a scene's root objects directly, and Register maps the scene names to those
/// builders for Engine.LoadScene.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// These names are used to register and load scenes; Splash is Program's default when no scene
    /// argument is given.
    /// </summary>
    public const string Splash = "Splash", Garage = "Garage", Level = "tarrein 2", Highlight = "HighlightNearestFace";
    /// <summary>
    /// Coins granted by each consumable pack and passed to Purchaser.P1Coins; entry i goes with the
    /// i-th consumable product ID in BuildGarage, from 4000 up to 25000.
    /// </summary>
    public static readonly int[] Coins = { 4000, 8000, 12000, 16000, 25000 };
    /// <summary>
    /// One price string per product ID in BuildGarage's ids array, in the same order: five
    /// consumables, then RemoveAd at $1.49 and UnlockAll at $2.49.
    /// </summary>
    public static readonly string[] Prices = { "$0.99", "$1.99", "$2.99", "$3.99", "$4.99", "$1.49", "$2.49" };
    /// <summary>
    /// CarValues is indexed by car id 0 to 3, so Car0 costs nothing; the tyre and paint lists hold
    /// five options each, the first free, matching the five textures every car gets.
    /// </summary>
    public static readonly int[] CarValues = { 0, 5000, 10000, 20000 }, TyrePrices = { 0, 500, 1000, 1500, 2000 }, PaintPrices = { 0, 300, 600, 900, 1200 };
    /// <summary>Time limits in seconds of levels 1 to 10 of each mode, and coins placed in every level file.</summary>
    public static readonly int[] DesertLimits = { 60, 65, 70, 75, 80, 85, 90, 95, 100, 105 }, MountainLimits = { 70, 75, 80, 85, 90, 95, 100, 105, 110, 115 },
        VolcanoLimits = { 80, 85, 90, 95, 100, 105, 110, 115, 120, 125 };
    /// <summary>
    /// Fills all ten entries of each level coin list in BuildLevel.
    /// </summary>
    public const int CoinsPerLevel = 5;

    public static void Register()
    {
        Engine.Register(Splash, BuildSplash);
        Engine.Register(Garage, BuildGarage);
        Engine.Register(Level, BuildLevel);
        Engine.Register(Highlight, BuildHighlight);
    }

    static GameObject Go(string name, Transform parent = null, string tag = null, bool active = true, params Type[] types)
    {
        // The constructor adds the given component types when the object is created.
        var g = new GameObject(name, types);
        // SetParent with worldPositionStays false keeps the new object's local position relative
        // to its parent.
        if (parent != null) g.transform.SetParent(parent, false);
        if (tag != null) g.tag = tag;
        // SetActive runs last, so an object built hidden is already inactive before any caller
        // adds scripts to it.
        g.SetActive(active);
        return g;
    }
    /// <summary>
    /// UI objects carry a RectTransform from creation, and a null parent makes a scene root.
    /// </summary>
    static GameObject Ui(string name, GameObject parent = null, bool active = true) => Go(name, parent?.transform, null, active, typeof(RectTransform));
    /// <summary>
    /// Each label is its own UI object holding one Text, with empty text unless some is given.
    /// </summary>
    static Text Label(string name, GameObject parent, string text = "") { var t = Ui(name, parent).AddComponent<Text>(); t.text = text; return t; }
    static Image Picture(string name, GameObject parent, bool active = true) => Ui(name, parent, active).AddComponent<Image>();
    static AudioSource Sound(string name, GameObject parent) => Go(name, parent.transform).AddComponent<AudioSource>();
    /// <summary>
    /// A blank named object passed through Engine.Prefab; LevelGenrator's unset GameObject fields
    /// get these as well.
    /// </summary>
    static GameObject Prefab(string name) => Engine.Prefab(Go(name));
    static Texture2D Tex(string name) => new Texture2D(1, 1) { name = name };
    /// <summary>
    /// n one-pixel sprites pivoted at the corner, told apart only by their textures' names, Sprite0
    /// upward.
    /// </summary>
    static Sprite[] Sprites(int n) => Enumerable.Range(0, n).Select(i => Sprite.Create(Tex("Sprite" + i), new Rect(0, 0, 1, 1), new Vector2(0, 0))).ToArray();
    static T[] Make<T>(int n, Func<int, T> make) => Enumerable.Range(0, n).Select(make).ToArray();
    /// <summary>
    /// A tagged root with one BoxCollider, a trigger when trigger is true and solid otherwise.
    /// </summary>
    static GameObject Zone(string name, string tag, bool trigger)
    {
        var g = Go(name, tag: tag);
        g.AddComponent<BoxCollider>().isTrigger = trigger;
        return g;
    }

    // ------------------------------------------------------------------ Splash

    static void BuildSplash()
    {
        // Only Loader and Text start visible; NoInternet and DownloadLoader are built hidden.
        var canvas = Ui("Canvas");
        Ui("Logo", canvas).AddComponent<LogoScript>();
        var splash = Go("Splash").AddComponent<Splash>();
        splash.nointernet = Ui("NoInternet", canvas, false);
        splash.download_loader = Ui("DownloadLoader", canvas, false);
        splash.loader = Ui("Loader", canvas);
        splash.text = Label("Text", canvas);
        Go("Notifications").AddComponent<UniLocalNotificationSample>();
    }

    // ------------------------------------------------------------------ the four cars, shared by the garage and the level

    static GameObject[] Cars() => Make(4, BuildCar);

    /// <summary>
    /// Builds car id 0 to 3 as a Player-tagged rigidbody with a body mesh tree, four wheels,
    /// sounds, effects and shop textures, then hands it to Engine.Prefab.
    /// </summary>
    static GameObject BuildCar(int id)
    {
        // The Player tag is what Host.Part looks up to find the car.
        var car = Go("Car" + id, tag: "Player");
        car.AddComponent<Rigidbody>().mass = 1200;
        car.AddComponent<BoxCollider>();
        // Body holds Chassis and Meshes; Mesh1 has a nested Mesh1Inner, and PaintMesh is the only
        // mesh with a renderer.
        var body = Go("Body", car.transform);
        Go("Chassis", body.transform);
        var meshes = Go("Meshes", body.transform);
        Go("Mesh0", meshes.transform).AddComponent<MeshFilter>();
        var mesh1 = Go("Mesh1", meshes.transform);
        mesh1.AddComponent<MeshFilter>();
        Go("Mesh1Inner", mesh1.transform).AddComponent<MeshFilter>();
        var paint = Go("PaintMesh", meshes.transform);
        paint.AddComponent<MeshFilter>();
        paint.AddComponent<MeshRenderer>();

        // One order for both arrays, so Wheel_Colliders[i] and Wheel_Transforms[i] are the same
        // wheel, FR first.
        string[] wheels = { "FR", "FL", "RR", "RL" };
        var v = car.AddComponent<VehicleController2017>();
        v.canControll = true;
        // The collider objects are tagged tire and kept separate from the visible wheel objects
        // built next.
        v.Wheel_Colliders = wheels.Select(w => Go(w, car.transform, "tire").AddComponent<WheelCollider>()).ToArray();
        v.Wheel_Transforms = wheels.Select(w =>
        {
            var wheel = Go(w + "Wheel", car.transform);
            // Each visible wheel gets a disabled BoxCollider and an Animator.
            wheel.AddComponent<BoxCollider>().enabled = false;
            wheel.AddComponent<Animator>();
            return wheel.transform;
        }).ToArray();
        // A trigger child tagged CarBody, separate from the car's own solid box.
        Go("CarBody", car.transform, "CarBody").AddComponent<BoxCollider>().isTrigger = true;
        // Rises by 250 per car: Car0 1500, Car1 1750, Car2 2000, Car3 2250.
        v.enginePower = 1500 + 250 * id;
        v.brakePower = 3000;
        // Ten gear factors falling from 1.0 by 0.05 each, so the tenth is 0.55.
        v.gearsPower = Make(10, i => 1f - i * 0.05f);
        // Centre of mass half a unit below the car's origin.
        v.COM = new Vector3(0, -0.5f, 0);
        v.car_sound = Sound("EngineSound", car);
        v.car_Blast_sound = Sound("BlastSound", car);
        v.car_crash = Sound("CrashSound", car);
        v.Wooden_lakda = Prefab("WoodenLog");
        // The log prefab gets its Rigidbody added after Engine.Prefab returns it.
        v.Wooden_lakda.AddComponent<Rigidbody>();
        // Four mud effects, all built hidden.
        v.tire_garo_partical = Make(4, i => Go("MudParticles" + i, car.transform, active: false));
        v.car_meshs = new[] { new Mesh { name = "Wrecked0" }, new Mesh { name = "Wrecked1" } };
        v.explosion_point = Go("ExplosionPoint", car.transform).transform;
        // The explosion point sits 1 up and 1 ahead; the fire flame below sits 1 up and 1.5 ahead
        // and starts hidden.
        v.explosion_point.localPosition = new Vector3(0, 1, 1);
        v.explosionEffect = Prefab("Explosion");
        v.fire_flame = Go("FireFlame", car.transform, active: false);
        v.fire_flame.transform.localPosition = new Vector3(0, 1, 1.5f);
        v.tire_garo_texture = Tex("MudTyre");
        // Materials are named with the car id so each car's set can be told apart.
        v.car_material = new[] { new Material("CarBody" + id), new Material("CarPaint" + id) };
        v.material1 = new Material("Glass" + id);
        v.tyre_maretial = new Material("Tyre" + id);
        v.ColorPaint_maretial = new Material("Paint" + id);
        // Car3 gets four exhaust flames and the others two, all built hidden.
        v.Exhust_Fire_Flame = Make(id == 3 ? 4 : 2, i => Go("ExhaustFlame" + i, car.transform, active: false));
        v.Tyre_Price = TyrePrices;
        v.ColorPaint_Price = PaintPrices;
        // Five tyre and five paint textures, index-aligned with TyrePrices and PaintPrices.
        v.Tyre_texture = Make(5, i => (Texture)Tex("Tyre" + i));
        v.ColorPaint_texture = Make(5, i => (Texture)Tex("Paint" + i));
        // Five paint colours, one per paint option: white, red, blue, green and yellow.
        v.paint_color = new[] { new Color32(255, 255, 255, 255), new Color32(220, 30, 30, 255), new Color32(30, 90, 220, 255), new Color32(40, 180, 60, 255), new Color32(240, 200, 20, 255) };
        v.lighting_car = Make(4, i => Go("Light" + i, car.transform));
        car.AddComponent<CarAction>();
        // The finished car goes through Engine.Prefab; Cars() makes all four for both the garage
        // and the level.
        return Engine.Prefab(car);
    }

    // ------------------------------------------------------------------ Garage

    static void BuildGarage()
    {
        // Camera, ads, purchasing, then the Homemanager with its main canvas tree and its hidden
        // level canvas.
        Go("Main Camera", tag: "MainCamera").AddComponent<Camera>();
        var carPosition = Go("CarPosition").transform;
        Go("GoogleMobileAds").AddComponent<GoogleMobileAdsDemoScript>();
        string[] ids = { Purchaser.kProductIDConsumable, Purchaser.kProductIDConsumable1, Purchaser.kProductIDConsumable2, Purchaser.kProductIDConsumable3,
            Purchaser.kProductIDConsumable4, Purchaser.RemoveAdnonConsumable, Purchaser.UnlockAllnonConsumable };
        // Fills the purchasing catalog so that ids[i] is priced Prices[i]; both arrays need seven
        // entries in the same order.
        for (int i = 0; i < ids.Length; i++) UnityPurchasing.Catalog[ids[i]] = Prices[i];
        Go("Purchaser").AddComponent<Purchaser>().P1Coins = Coins;
        Go("OfflineAds").AddComponent<Show_ofline_ads_landscap>();
        var open = Go("OpenGarage").AddComponent<OpenGarage>();
        // OpenGarage gets its own canvas prefabs, separate from the MainCanvas and LevelCanvas
        // that Homemanager uses below.
        open.MainCanvas = Engine.Prefab(Ui("MainCanvas"));
        open.lavelcanvas = Engine.Prefab(Ui("LevelCanvas"));

        var hm = Go("Homemanager").AddComponent<Homemanager>();
        hm.car = Cars();
        hm.Values = CarValues;
        // Stat values per car, indexed 0 to 3 like CarValues.
        hm.speed_value = new[] { 60, 80, 100, 120 };
        hm.handling_value = new[] { 70, 90, 80, 110 };
        hm.car_position = carPosition;
        // The four sounds sit on child objects of the Homemanager.
        hm.bg_sound = Sound("Music", hm.gameObject);
        hm.purchase_sound = Sound("PurchaseSound", hm.gameObject);
        hm.btn_clk_cound = Sound("ClickSound", hm.gameObject);
        hm.fast_move_panel_sound = Sound("PanelSound", hm.gameObject);
        hm.sound_on_off_sprite = Sprites(2);
        // The desert time limits, the same values the level timer's first list holds.
        hm.timerList = DesertLimits;

        var main = Ui("MainCanvas");
        hm.MainCanvas = main;
        var menu = Ui("MainPanel", main);
        hm.logo = Ui("Logo", menu);
        hm.totalCoin = Label("TotalCoins", menu);
        // The stat bars are Images, and only their GameObjects go to Homemanager.
        hm.speed_yellow = Picture("SpeedYellow", menu).gameObject;
        hm.speed_red = Picture("SpeedRed", menu).gameObject;
        hm.handling_yellow = Picture("HandlingYellow", menu).gameObject;
        hm.handling_red = Picture("HandlingRed", menu).gameObject;
        hm.UIObject_arrow = Ui("Arrow", menu);
        hm.UIObject_arrow.AddComponent<Animator>();
        hm.nextBtn = Ui("NextButton", menu);
        hm.prevBtn = Ui("PrevButton", menu);
        hm.Buy = Ui("Buy", menu);
        hm.Buy.AddComponent<Button>();
        hm.Buy.AddComponent<Animator>();
        Label("BuyText", hm.Buy).gameObject.AddComponent<Animator>();
        Picture("CoinIcon", hm.Buy);
        hm.Lock = Ui("Lock", menu);
        hm.customise_panel = Ui("Customise", menu);
        // This Animator keeps named clips as actions; each of the two clips below shows one shop
        // panel and hides the other.
        var customise = hm.customise_panel.AddComponent<Animator>();
        hm.paint_panel = ShopItems("PaintPanel", hm.customise_panel);
        hm.tyre_panel = ShopItems("TyrePanel", hm.customise_panel);
        customise.clips["Paint_panel_open_Anim"] = () => { hm.paint_panel.SetActive(true); hm.tyre_panel.SetActive(false); };
        customise.clips["Tyre_panel_open_Anim"] = () => { hm.tyre_panel.SetActive(true); hm.paint_panel.SetActive(false); };
        hm.Paint_btn = Tab("PaintTab", hm.customise_panel);
        hm.tyre_btn = Tab("TyreTab", hm.customise_panel);
        // The gift starts hidden and has its own Animator.
        hm.Gift = Ui("Gift", menu, false);
        hm.Gift.AddComponent<Animator>();
        Ui("Spinner", menu).AddComponent<STarRotation1>();

        // Settings, coin window, shop, shortfall, video, exit and the other popups below all start
        // hidden under MainCanvas.
        hm.setting_panel = Ui("SettingPanel", main, false);
        hm.Select_control = Ui("Controls", hm.setting_panel);
        // Five control-scheme pictures under Controls, named Control0 to Control4.
        Make(5, i => Picture("Control" + i, hm.Select_control));
        hm.music_btn = Picture("MusicButton", hm.setting_panel);
        hm.sound_btn = Picture("SoundButton", hm.setting_panel);
        hm.coin_window_panel = Ui("CoinWindow", main, false);
        hm.iap_panel = Ui("Shop", main, false);
        Ui("Title", hm.iap_panel);
        Ui("Products", hm.iap_panel);
        Ui("NoInternet", hm.iap_panel, false);
        hm.shopWindow = Ui("NotEnoughCoins", main, false);
        hm.Shop_window_text = Label("Shortfall", hm.shopWindow);
        hm.RewardedVideoAdsPanel = Ui("VideoPanel", main, false);
        hm.RewardedVideoAdsPanel_TOP_text = Label("Title", hm.RewardedVideoAdsPanel);
        hm.RewardeVideoAvailableText = Label("Message", hm.RewardedVideoAdsPanel);
        // The Wait label sits inside the Message label's object.
        Label("Wait", hm.RewardeVideoAvailableText.gameObject);
        hm.RewardedVideoAdsPanel_close = Ui("Close", hm.RewardedVideoAdsPanel);
        hm.WatchRewardedAdsBtn = Ui("WatchButton", hm.RewardedVideoAdsPanel).AddComponent<Button>();
        hm.Exit_Panel = Ui("ExitPanel", main, false);
        var rating = Ui("Rating", hm.Exit_Panel);
        Ui("Title", rating);
        Ui("Question", rating);
        // Emojis 2 to 6 are spaced 60 apart around Emoji4, so x runs -120, -60, 0, 60, 120, each
        // with a caption 32 below.
        for (int i = 2; i < 7; i++)
        {
            var emoji = Ui("Emoji" + i, rating);
            ((RectTransform)emoji.transform).anchoredPosition = new Vector2((i - 4) * 60, 0);
            ((RectTransform)Label("Caption", emoji).transform).anchoredPosition = new Vector2(0, -32);
        }
        // The thank-you text and the large emoji start hidden inside the exit panel.
        hm.Thnku = Ui("ThankYouText", hm.Exit_Panel, false);
        hm.Main_emoji = Picture("MainEmoji", hm.Exit_Panel, false).gameObject;
        hm.emoji_list = Sprites(5).ToList();
        hm.thankyouPanel = Ui("ThankYouPanel", main, false);
        hm.toast_msg = Ui("Toast", main, false);
        Label("Message", Ui("Box", hm.toast_msg));
        hm.loader_level_scn = Ui("Loader", main, false);
        hm.star_Description_panel = Ui("StarDescription", main, false);
        hm.total_coin_star_dis = Label("Coins", hm.star_Description_panel);

        var levelCanvas = Ui("LevelCanvas", null, false);
        // One inactive object serves as both LevelCanvas and Levels.
        hm.LevelCanvas = hm.Levels = levelCanvas;
        hm.level_panel = Ui("LevelPanel", levelCanvas, false);
        var select = hm.level_panel.AddComponent<SelectLevel>();
        var modes = Ui("Modes", hm.level_panel);
        // Three modes of ten buttons each, all built the same way.
        select.Levels = LevelButtons("Levels", modes);
        select.Levels_mode_2 = LevelButtons("Levels_mode_2", modes);
        select.Levels_mode_3 = LevelButtons("Levels_mode_3", modes);
        select.Mode_image = Picture("ModeImage", hm.level_panel).gameObject;
        select.Mode_images_Sprite = Sprites(3);
        // The offline ad, with an icon and a banner, starts hidden inside the level canvas.
        hm.off_line_add = Ui("OfflineAd", levelCanvas, false);
        hm.adimage_app_icon = Picture("AppIcon", hm.off_line_add);
        hm.adImage_select_level = Picture("Banner", hm.off_line_add);
    }

    /// <summary>Five items: a confirm popup, a colour swatch, a lock, a price and a coin icon.</summary>
    static GameObject ShopItems(string name, GameObject parent)
    {
        // Children of each item come in a fixed order: hidden Popup, Swatch image, Lock, Price
        // holding a Text, then CoinIcon.
        var panel = Ui(name, parent);
        for (int i = 0; i < 5; i++)
        {
            var item = Ui("Item" + i, panel);
            Ui("Popup", item, false);
            Picture("Swatch", item);
            Ui("Lock", item);
            Label("Text", Ui("Price", item));
            Ui("CoinIcon", item);
        }
        return panel;
    }

    static GameObject Tab(string name, GameObject parent)
    {
        // A tab is a label plus a hidden Selected marker.
        var tab = Ui(name, parent);
        Label("Label", tab);
        Ui("Selected", tab, false);
        return tab;
    }

    /// <summary>Ten level buttons: each an image with its number, stars (3, 2, 1, none) and a lock.</summary>
    static GameObject LevelButtons(string name, GameObject parent)
    {
        var list = Ui(name, parent);
        for (int i = 0; i < 10; i++)
        {
            // Buttons are named Level1 to Level10, tinted grey, and each is labelled with its
            // number.
            var button = Picture("Level" + (i + 1), list).gameObject;
            button.GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f);
            Label("Number", button, (i + 1).ToString());
            var stars = Ui("Stars", button);
            // All four star markers start hidden while the lock is shown.
            foreach (var s in new[] { "ThreeStars", "TwoStars", "OneStar", "NoStar" }) Ui(s, stars, false);
            Ui("Lock", button);
        }
        return list;
    }

    // ------------------------------------------------------------------ the level

    static void BuildLevel()
    {
        // The level scene: input system with cars and camera, level loader, generator with every
        // obstacle prefab, timer and pause menu, all under one Canvas.
        var ui = Ui("Canvas");
        var input = Go("InputSystem").AddComponent<InputSystem>();
        input.Car = Cars();
        var camera = Go("Main Camera", tag: "MainCamera");
        camera.AddComponent<Camera>();
        camera.AddComponent<SmoothFollow>();
        // The camera, with SmoothFollow, is passed through Engine.Prefab and given to InputSystem.
        input.MainCamera = Engine.Prefab(camera);
        input.star_discription = StarDescription(ui);
        input.bg_sound = Sound("Music", input.gameObject);
        input.coin_collect_sound = Sound("CoinSound", input.gameObject);
        input.Collect_Coin = Label("Coins", ui, "0");
        input.fire_flame = Prefab("Fire");
        input.level_failed_panel = Ui("LevelFailed", ui, false);
        // Each end panel gets its own ad picture.
        input.levl_fail_ad_image = Picture("Ad", input.level_failed_panel);
        input.lavel_complete_panel = CompletePanel("LevelComplete", ui);
        input.level_comp_ad_img = Picture("Ad", input.lavel_complete_panel);
        input.game_complete_panel = CompletePanel("GameComplete", ui);
        input.game_comp_ad_img = Picture("Ad", input.game_complete_panel);
        input.top_panel_control = Ui("TopPanel", ui);
        input.mobileControlls = Ui("MobileControls", ui);
        // One array of ten fives is shared by all three fields, so a change made through one shows
        // in the others.
        input.coins_par_levels = input.coins_11_20_levels = input.coins_21_30_levels = Make(10, i => CoinsPerLevel);

        var load = Go("LevelLoad").AddComponent<LevelLoad>();
        // Two spawn points, the first at the origin and the second 105 units along z.
        load.SpawnPoint = Make(2, i => Go("SpawnPoint" + i).transform);
        load.SpawnPoint[1].position = new Vector3(0, 0, 105);

        var gen = Go("LevelGenrator").AddComponent<LevelGenrator>();
        // Materials plus three path and three start-end textures for the generator.
        gen.FinishPointMetrial = new Material("Finish");
        gen.pathMatrial = new Material("Path");
        gen.start_end_matrial = new Material("StartEnd");
        gen.path_sprites = Make(3, i => (Texture)Tex("Path" + i));
        gen.start_end_matrial_texture = Make(3, i => (Texture)Tex("StartEnd" + i));
        gen.Start_point = StartPoint();
        gen.Coin = Coin();
        // Save point, mud, wreck zone, log trap, loose log and bomb are triggers; the zones from
        // Support onward are solid.
        gen.SpawnPoint = Engine.Prefab(Zone("SavePoint", "SavePoint", true));
        gen.Garo = Engine.Prefab(Zone("Mud", "garo", true));
        // The mud and wreck zones carry ActionPerformCar, and the wreck zone's script gets an
        // explosion prefab.
        gen.Garo.AddComponent<ActionPerformCar>();
        gen.Cube_1 = Engine.Prefab(Zone("WreckZone", "over", true));
        gen.Cube_1.AddComponent<ActionPerformCar>().explosion_gameobject = Prefab("Explosion");
        gen.Cube_2 = Engine.Prefab(Zone("LogTrap", "LakdaPdvanoTag", true));
        gen.CylinderWoodn2 = Engine.Prefab(Zone("LooseLog", "LakdaNoPull", true));
        // The bomb prefab carries BombControl.
        gen.bomb = Engine.Prefab(Zone("Bomb", "bomb", true));
        gen.bomb.AddComponent<BombControl>();
        gen.Support = Engine.Prefab(Zone("Support", "Supports1", false));
        gen.hurdle7 = Engine.Prefab(Zone("HammerRight", "hummer1", false));
        gen.hurdle8 = Engine.Prefab(Zone("HammerLeft", "hummer2", false));
        gen.hurdle9 = Engine.Prefab(Zone("Hurdle9", "Hurdle9", false));
        gen.Khalibarrel = Engine.Prefab(Zone("EmptyBarrel", "khaliBarrel", false));
        // Two fire barrels, tagged BarrelRight and BarrelLeft.
        gen.Fire_Barrel_Right = FireBarrel("FireBarrelRight", "BarrelRight");
        gen.Fire_Barrel_left = FireBarrel("FireBarrelLeft", "BarrelLeft");
        // The lava terrain is an Untagged trigger, and an Animator is added to it afterwards.
        gen.LavaTarrien = Engine.Prefab(Zone("LavaTerrain", "Untagged", true));
        gen.LavaTarrien.AddComponent<Animator>();
        gen.Lava_Fire_effect = Prefab("LavaFire");
        gen.Lava_Dungra = Prefab("Lava_Dungra");
        gen.Lava_Dungra.AddComponent<MeshRenderer>();
        gen.Lava_Dungra.AddComponent<Animator>();
        gen.Lava_hill_material = Make(2, i => new Material("LavaHill" + i));
        // The other road pieces and obstacles: blank placeholders named after their fields.
        foreach (var field in typeof(LevelGenrator).GetFields().Where(f => f.FieldType == typeof(GameObject) && f.GetValue(gen) == null))
            field.SetValue(gen, Prefab(field.Name));

        // Each mode's time limits are copied into the timer's lists for desert, mountain and
        // volcano, ten levels each.
        var timer = Go("Timer").AddComponent<TimerDown>();
        timer._text = Label("TimerText", ui, "00:00");
        timer.SecList = DesertLimits.ToList();
        timer.Mode_2_SecList = MountainLimits.ToList();
        timer.Mode_3_SecList = VolcanoLimits.ToList();
        // The timer and InputSystem share the same star description panel.
        timer.star_discription = input.star_discription;

        var pause = Go("PauseMan").AddComponent<PauseMan>();
        pause.mobileControlls = input.mobileControlls;
        // The pause menu starts hidden; its Row holds Resume, Home and a Sound picture, with two
        // sound sprites alongside.
        pause.btnPause = Ui("PauseMenu", ui, false);
        var window = Ui("Window", pause.btnPause);
        Ui("Title", window);
        var row = Ui("Row", Ui("Buttons", Ui("Body", window)));
        Ui("Resume", row);
        Ui("Home", row);
        Picture("Sound", row);
        pause.sound_on_off_sprite = Sprites(2);
        pause.adImage = Picture("Ad", pause.btnPause);
        // The level has its own offline-ads script, as the garage does.
        Go("OfflineAds").AddComponent<Show_ofline_ads_landscap>();
    }

    /// <summary>Window, body, content: three finish-time bands (each a text inside) and the level's text.</summary>
    static GameObject StarDescription(GameObject ui)
    {
        // A hidden panel whose content holds Band0 to Band2, each with a Text, and then the Level
        // label.
        var panel = Ui("StarDescription", ui, false);
        var content = Ui("Content", Ui("Body", Ui("Window", panel)));
        for (int i = 0; i < 3; i++) Label("Text", Ui("Band" + i, content));
        Label("Level", content);
        return panel;
    }

    /// <summary>Window with a header and a body whose content holds the title, the stats (time, stars,
    /// score, bonus, three blanks, three star images) and the next and home buttons; then a message.</summary>
    static GameObject CompletePanel(string name, GameObject ui)
    {
        var panel = Ui(name, ui, false);
        var window = Ui("Window", panel);
        Ui("Header", window);
        var content = Ui("Content", Ui("Body", window));
        // Content order is Title, Stats, Next, Home; Stats holds the Time, Star, Score and Bonus
        // labels, three blanks and the Stars group.
        Label("Title", content);
        var stats = Ui("Stats", content);
        foreach (var s in new[] { "Time", "Star", "Score", "Bonus" }) Label(s, stats);
        for (int i = 0; i < 3; i++) Ui("Blank" + i, stats);
        var stars = Ui("Stars", stats);
        // The star images start empty, with fillAmount 0.
        for (int i = 0; i < 3; i++) Picture("Star" + i, stars).fillAmount = 0;
        Ui("Next", content);
        Ui("Home", content);
        Label("Message", panel);
        return panel;
    }

    static GameObject StartPoint()
    {
        // A road, two flags and a trigger Line tagged Start that carries a banner renderer.
        var point = Go("StartPoint");
        Go("Road", point.transform);
        Go("FlagLeft", point.transform);
        Go("FlagRight", point.transform);
        var line = Go("Line", point.transform, "Start");
        line.AddComponent<BoxCollider>().isTrigger = true;
        Go("Banner", line.transform).AddComponent<MeshRenderer>();
        return Engine.Prefab(point);
    }

    static GameObject Coin()
    {
        // A trigger tagged Coin with a mesh child and an STarRotation holding glow, sparkle and
        // collect effect prefabs.
        var coin = Zone("Coin", "Coin", true);
        Go("CoinMesh", coin.transform);
        var star = coin.AddComponent<STarRotation>();
        star.Star_partical_1 = Prefab("CoinGlow");
        star.Star_partical_2 = Prefab("CoinSparkle");
        star.StarCollect_partical = Prefab("CoinCollect");
        return Engine.Prefab(coin);
    }

    static GameObject FireBarrel(string name, string tag)
    {
        // A solid barrel with its fire placed 1.2 above and its smoke 2 above at double scale.
        var barrel = Zone(name, tag, false);
        var hardle = barrel.AddComponent<barrel_hardle>();
        hardle.barrel_fire_position = Go("FirePlace", barrel.transform);
        hardle.barrel_fire_position.transform.localPosition = new Vector3(0, 1.2f, 0);
        hardle.barrel_smoke_position = Go("SmokePlace", barrel.transform);
        hardle.barrel_smoke_position.transform.localPosition = new Vector3(0, 2, 0);
        hardle.barrel_smoke_position.transform.localScale = new Vector3(2, 2, 2);
        hardle.barrel_fire = Prefab("BarrelFire");
        hardle.barrel_smoke = Prefab("BarrelSmoke");
        return Engine.Prefab(barrel);
    }

    // ------------------------------------------------------------------ the nearest-face demo

    static void BuildHighlight()
    {
        // Just a camera and the HighlightNearestFace script.
        Go("Main Camera", tag: "MainCamera").AddComponent<Camera>();
        Go("Highlighter").AddComponent<HighlightNearestFace>();
    }
}
