/*
 * Drives the garage scene through the host's command strings and checks the preferences, UI and
 * spawned car that result. Every test starts a fresh session through Garage, which loads the
 * scene, optionally seeds prefs before start-up, and then lets start-up run for 0.1 s. Later steps
 * are clicks on named handlers, key presses and waits. Ownership, selection, coins, sound switches
 * and unlocked levels are all read back through PlayerPrefs, so the assertions show the values the
 * garage code keeps: 3 marks an owned car, tyre or paint, and 1 marks music or sound as switched
 * off.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class GarageTests : GameTest
{
    /// <summary>
    /// The 0.1 s wait lets the scene's start-up code run before a test clicks or asserts anything.
    /// </summary>
    void Garage(System.Action setUp = null)
    {
        Load(Scenes.Garage, setUp);
        Do("wait 0.1");
    }

    static Homemanager Home => Homemanager.instance;
    /// <summary>
    /// Counts non-overlapping occurrences by how much the text shrinks when they are removed. For
    /// example, "Ad: interstitial" (16 characters) appearing twice removes 32 characters, and 32 /
    /// 16 = 2.
    /// </summary>
    static int Count(string text, string part) => (text.Length - text.Replace(part, "").Length) / part.Length;

    [Fact]
    public void GarageStartSpawnsTheSavedCarOwnsTheDefaultsAndShowsItsState()
    {
        // Seeds a session that has car 3 selected and owned, 750 coins, and paint 2 owned and
        // selected for car 3.
        Garage(() =>
        {
            PlayerPrefs.SetInt("CarID", 3);
            PlayerPrefs.SetInt("Car3", 3);
            PlayerPrefs.SetInt("TotalCoins", 750);
            PlayerPrefs.SetInt("3ColorPaint2", 3);
            PlayerPrefs.SetInt("3ColorPaintID", 2);
        });
        Do("wait 1");
        // The saved CarID decides which prefab is spawned.
        Assert.Equal("Car3(Clone)", Car.name);
        // Start-up sets the analytics flag, shows one interstitial ad and records the scene name.
        Assert.Equal(1, Pref("FireBase_Avail"));
        Assert.Contains("Ad: interstitial", Output);
        Assert.Equal("Garage", PlayerPrefs.GetString("scene_name"));
        // Car 0 is owned after start-up even though the setup never stored it.
        Assert.Equal(3, Pref("Car0"));
        // Checks car indices 0 to 4. The bitwise AND is 3 only when both values have their two low
        // bits set, so one assertion checks that both tyre 0 and paint 0 are owned.
        Assert.All(Enumerable.Range(0, 5), car => Assert.Equal(3, Pref(car + "Tyre0") & Pref(car + "ColorPaint0")));
        Assert.Equal("750", TextOf("TotalCoins"));
        Assert.Equal(1f, Obj("SpeedYellow").GetComponent<Image>().fillAmount, 3);
        Assert.Equal(120, ((RectTransform)Obj("SpeedYellow").transform).sizeDelta.x);
        Assert.False(Obj("Lock").activeSelf);
        Assert.True(Obj("PaintPanel").activeSelf);
        Assert.False(Obj("TyrePanel").activeSelf);
        Assert.True(Obj("Music").GetComponent<AudioSource>().isPlaying);
        var car = Car.GetComponent<VehicleController2017>();
        // Paint ID 2, saved for car 3, is applied to body material 0, whose texture is named
        // Paint2.
        Assert.Equal("Paint2", car.car_material[0].mainTexture.name);
        // The flame at index 3, the same as the selected car's ID, is lit.
        Assert.True(car.Exhust_Fire_Flame[3].activeSelf);
        Assert.Equal((Color)car.paint_color[1], Home.paint_panel.transform.GetChild(1).GetChild(1).GetComponent<Image>().color);
        Assert.False(Home.paint_panel.transform.GetChild(2).GetChild(2).gameObject.activeSelf);
    }

    [Fact]
    public void BrowsingWrapsOverTheFourCarsAndAnOwnedCarBecomesTheCar()
    {
        Garage();
        // With no saved car, CarID starts at 0, so PrevCar wraps round to Car3.
        Do("click Homemanager PrevCar", "wait 0.6");
        Assert.Equal("Car3(Clone)", Car.name);
        // The previous car is replaced rather than left beside the new one, so exactly one live
        // object carries the Player tag.
        Assert.Single(Engine.Live(), g => g.tag == "Player");
        // Showing a car that isn't owned leaves CarID at 0 and shows the lock with the price
        // 20000. The speed bar width stays 120.
        Assert.Equal(0, Pref("CarID"));
        Assert.True(Obj("Lock").activeSelf);
        Assert.Equal("20000", TextOf("BuyText"));
        Assert.Equal(120, ((RectTransform)Obj("SpeedYellow").transform).sizeDelta.x);
        // NextCar from car 3 wraps to car 0. Because car 0 is owned, it becomes the selected car
        // and the lock hides.
        Do("click Homemanager NextCar", "wait 0.6");
        Assert.Equal("Car0(Clone)", Car.name);
        Assert.Equal(0, Pref("CarID"));
        Assert.False(Obj("Lock").activeSelf);
        Assert.True(Obj("NextButton").activeSelf);
    }

    [Fact]
    public void ALockedCarOnShowLightsItsOwnFlamesWhateverCarIsSelected()
    {
        // Car 3 is owned and selected, so PrevCar shows the locked Car2.
        Garage(() => { PlayerPrefs.SetInt("CarID", 3); PlayerPrefs.SetInt("Car3", 3); });
        Do("click Homemanager PrevCar", "wait 1");
        Assert.Equal("Car2(Clone)", Car.name);
        Assert.Empty(Engine.Exceptions);
        // Every flame of the locked car on show is lit, even though car 3 is the selected one.
        Assert.All(Car.GetComponent<VehicleController2017>().Exhust_Fire_Flame, flame => Assert.True(flame.activeSelf));
        Assert.Equal(RigidbodyInterpolation.Interpolate, Car.GetComponent<Rigidbody>().interpolation);
    }

    [Fact]
    public void BuyingACarTakesTwoPressesPaysItsValueAndOwnsIt()
    {
        Garage(() => PlayerPrefs.SetInt("TotalCoins", 6000));
        // With 6000 coins, NextCar shows car 1. The first Buy press only turns the button text
        // into Buy Now.
        Do("click Homemanager NextCar", "wait 0.6", "click Homemanager purchaseCar Buy", "wait 0.7");
        Assert.Equal("Buy Now", TextOf("BuyText"));
        // The second press pays. 6000 minus car 1's price of 5000 leaves 1000, and car 1 is stored
        // as owned (3) and selected.
        Do("click Homemanager purchaseCar Buy");
        Assert.Equal(3, Pref("Car1"));
        Assert.Equal(1000, Pref("TotalCoins"));
        Assert.Equal(1, Pref("CarID"));
        Assert.Equal("1000", TextOf("TotalCoins"));
        Assert.False(Obj("Lock").activeSelf);
    }

    [Fact]
    public void PurchasesWithTooFewCoinsShowTheShortfallAndPayNothing()
    {
        Garage(() => PlayerPrefs.SetInt("TotalCoins", 200));
        // After both Buy presses with 200 coins, the shortfall shown is 5000 - 200 = 4800.
        Do("click Homemanager NextCar", "wait 0.6", "click Homemanager purchaseCar Buy", "wait 0.7", "click Homemanager purchaseCar Buy");
        Assert.Equal("4800 .", TextOf("Shortfall"));
        // Tyre 1 costs 500 (see the tyre test), so the shortfall is 500 - 200 = 300.
        Do("click Homemanager Buy_Tyre 1");
        Assert.Equal("300 .", TextOf("Shortfall"));
        // A shortfall of 1000 with 200 coins puts paint 4 at 1200.
        Do("click Homemanager Buy_ColorPaint 4");
        Assert.Equal("1000 .", TextOf("Shortfall"));
        Assert.True(Obj("NotEnoughCoins").activeSelf);
        Assert.Equal(200, Pref("TotalCoins"));
        // The bitwise OR is 0 only when all three keys are 0, meaning nothing was bought.
        Assert.Equal(0, Pref("Car1") | Pref("0Tyre1") | Pref("0ColorPaint4"));
        // A tyre the player can't afford does not open the confirmation that the tyre test sees.
        Assert.False(Home.tyre_panel.transform.GetChild(1).GetChild(0).gameObject.activeSelf);
    }

    [Fact]
    public void TyresAreConfirmedBoughtAndSelected()
    {
        Garage(() => PlayerPrefs.SetInt("TotalCoins", 800));
        // Choosing an unowned tyre first opens its confirmation; buying it takes a separate click.
        Do("click Homemanager Buy_Tyre 1");
        Assert.True(Home.tyre_panel.transform.GetChild(1).GetChild(0).gameObject.activeSelf);
        // Buying pays 500 (800 - 300), stores tyre 1 as owned and selected for car 0, and swaps
        // the tyre material's texture.
        Do("click Homemanager buy_car_tire 1");
        Assert.Equal(300, Pref("TotalCoins"));
        Assert.Equal(3, Pref("0Tyre1"));
        Assert.Equal(1, Pref("0TyreID"));
        Assert.Equal("Tyre1", VehicleController2017.instance.tyre_maretial.mainTexture.name);
        Assert.False(Home.tyre_panel.transform.GetChild(1).GetChild(2).gameObject.activeSelf);
        // Choosing a tyre that is already owned selects it at once and swaps the texture back.
        Do("click Homemanager Buy_Tyre 0");
        Assert.Equal(0, Pref("0TyreID"));
        Assert.Equal("Tyre0", VehicleController2017.instance.tyre_maretial.mainTexture.name);
        Do("click Homemanager Set_tyre_texture 1");
        Assert.True(Home.tyre_panel.transform.GetChild(1).GetChild(2).gameObject.activeSelf);
        Assert.Equal("1000", Home.tyre_panel.transform.GetChild(2).GetChild(3).GetChild(0).GetComponent<Text>().text);
    }

    [Fact]
    public void PaintIsConfirmedBoughtAndSelected()
    {
        Garage(() => PlayerPrefs.SetInt("TotalCoins", 800));
        // Paint follows the same confirm-then-buy steps as tyres. Paint 2 costs 800 - 200 = 600.
        Do("click Homemanager Buy_ColorPaint 2");
        Assert.True(Home.paint_panel.transform.GetChild(2).GetChild(0).gameObject.activeSelf);
        Do("click Homemanager buy_car_paint_color 2");
        Assert.Equal(200, Pref("TotalCoins"));
        Assert.Equal(3, Pref("0ColorPaint2"));
        var car = VehicleController2017.instance;
        // A bought paint is applied to both the paint material and body material 1.
        Assert.Equal("Paint2", car.ColorPaint_maretial.mainTexture.name);
        Assert.Equal("Paint2", car.car_material[1].mainTexture.name);
        // Select_ColorPaint takes paint 0, which is owned. Paint 3 is not owned, so the ID stays
        // at 0.
        Do("click Homemanager Select_ColorPaint 0");
        Assert.Equal(0, Pref("0ColorPaintID"));
        Do("click Homemanager Select_ColorPaint 3");
        Assert.Equal(0, Pref("0ColorPaintID"));
        Do("click Homemanager Set_ColorPaint_texture 0");
        Assert.False(Home.paint_panel.transform.GetChild(2).GetChild(4).gameObject.activeSelf);
        Assert.Equal("900", Home.paint_panel.transform.GetChild(3).GetChild(3).GetChild(0).GetComponent<Text>().text);
    }

    [Fact]
    public void CustomiseTabsSwitchAndAreStored()
    {
        Garage();
        // Each tab click stores its name under Custom_panel, marks its own tab and shows only its
        // own panel.
        Do("click Homemanager Select_customise_menu Tyre");
        Assert.Equal("Tyre", PlayerPrefs.GetString("Custom_panel"));
        Assert.True(Child("TyreTab", 1).activeSelf);
        Assert.False(Child("PaintTab", 1).activeSelf);
        Assert.True(Obj("TyrePanel").activeSelf);
        Assert.False(Obj("PaintPanel").activeSelf);
        Do("click Homemanager Select_customise_menu Paint");
        Assert.Equal("Paint", PlayerPrefs.GetString("Custom_panel"));
        Assert.True(Child("PaintTab", 1).activeSelf);
        Assert.False(Child("TyreTab", 1).activeSelf);
        Assert.True(Obj("PaintPanel").activeSelf);
        Assert.False(Obj("TyrePanel").activeSelf);
    }

    [Fact]
    public void SettingsMarkTheControlTypeAndSoundIcons()
    {
        // Seeds control type 2 and Music 1. Set_Setting marks the stored control with a tint and a
        // scale of 1.2, and leaves the others white.
        Garage(() => { PlayerPrefs.SetInt("ControlType", 2); PlayerPrefs.SetInt("Music", 1); });
        Do("click Homemanager Set_Setting");
        Assert.Equal((Color)new Color32(0, 246, 255, 255), Obj("Control2").GetComponent<Image>().color);
        Assert.Equal(1.2f, Obj("Control2").transform.localScale.x);
        Assert.Equal(Color.white, Obj("Control1").GetComponent<Image>().color);
        // Music 1 shows sprite 1. Sound was never stored, so it reads 0 and shows sprite 0.
        Assert.Same(Home.sound_on_off_sprite[1], Home.music_btn.sprite);
        Assert.Same(Home.sound_on_off_sprite[0], Home.sound_btn.sprite);
        // Choosing control 4 stores it, shrinks the old mark to 0.9 and enlarges the new one.
        Do("click Homemanager Set_control 4");
        Assert.Equal(4, Pref("ControlType"));
        Assert.Equal(0.9f, Obj("Control2").transform.localScale.x);
        Assert.Equal(1.2f, Obj("Control4").transform.localScale.x);
    }

    [Fact]
    public void MusicAndSoundSwitchOffAndOn()
    {
        Garage();
        var music = Obj("Music").GetComponent<AudioSource>();
        // Each click flips the stored value between 0 and 1, and 1 stops the music.
        Do("click Homemanager music_on_off_btn_click");
        Assert.Equal(1, Pref("Music"));
        Assert.False(music.isPlaying);
        Do("click Homemanager music_on_off_btn_click");
        Assert.Equal(0, Pref("Music"));
        Assert.True(music.isPlaying);
        // With sound off, the click sound does not play; after switching sound back on, it plays.
        Do("click Homemanager sound_on_off_btn_click", "click Homemanager btn_click_sound");
        Assert.Equal(1, Pref("Sound"));
        Assert.False(Obj("ClickSound").GetComponent<AudioSource>().isPlaying);
        Do("click Homemanager sound_on_off_btn_click", "click Homemanager btn_click_sound");
        Assert.Equal(0, Pref("Sound"));
        Assert.True(Obj("ClickSound").GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void LevelSelectShowsTheModeItsUnlockedLevelsAndStars()
    {
        // Mountain's keys use the Mode_2_ prefix: its level 2 is unlocked and its first level has
        // 2 stars. LevelStr0, without a prefix, belongs to Desert.
        Garage(() =>
        {
            PlayerPrefs.SetString("GameMode", "Mountain");
            PlayerPrefs.SetInt("Mode_2_LockLevelID1", 0);
            PlayerPrefs.SetInt("Mode_2_LevelStr0", 2);
            PlayerPrefs.SetInt("LevelStr0", 3);
        });
        // Opening the level canvas and panel makes SelectLevel show the stored mode's sprite and
        // its own level grid.
        Do("click Homemanager SetTrue LevelCanvas", "click Homemanager SetTrue LevelPanel");
        var select = Obj("LevelPanel").GetComponent<SelectLevel>();
        Assert.Same(select.Mode_images_Sprite[1], Obj("ModeImage").GetComponent<Image>().sprite);
        Assert.True(Obj("Levels_mode_2").activeSelf);
        Assert.False(Obj("Levels").activeSelf);
        // Grid markers follow the unlock state: the marker under entry 1 of Mountain's grid is
        // hidden and the one under entry 2 is shown.
        Assert.False(Child("Levels_mode_2", 1, 2).activeSelf);
        Assert.True(Child("Levels_mode_2", 2, 2).activeSelf);
        Assert.True(Child("Levels_mode_2", 0, 1, 1).activeSelf);
        Assert.True(Child("Levels", 0, 1, 0).activeSelf);
        Assert.Equal(0, Pref("LockLevelID0"));
        // Choosing another mode stores it and swaps in that mode's grid.
        Do("click LevelPanel SelectLevelMode Volcano");
        Assert.Equal("Volcano", PlayerPrefs.GetString("GameMode"));
        Assert.True(Obj("Levels_mode_3").activeSelf);
        Assert.False(Obj("Levels_mode_2").activeSelf);
    }

    [Fact]
    public void AnUnlockedLevelLoadsTheLevelSceneAndALockedOneAsksForThePreviousOne()
    {
        // A leftover spawn point is seeded so the test can check that starting a level resets it.
        Garage(() => PlayerPrefs.SetInt("SpawnPointNo", 1));
        // Level 1 is still locked, so a toast asks for the previous level. The toast hides within
        // 2.6 s and the garage stays active.
        Do("click Homemanager SetTrue LevelCanvas", "click Homemanager SetTrue LevelPanel", "click Homemanager SelectLevel 1");
        Assert.Equal("Please, Complete Previous Level First.", Child("Toast", 0, 0).GetComponent<Text>().text);
        Do("wait 2.6");
        Assert.False(Obj("Toast").activeSelf);
        Assert.Equal(Scenes.Garage, SceneManager.GetActiveScene().name);
        // Level 0 shows the loader, stores LevelID 0, resets SpawnPointNo to 0, and the level
        // scene becomes active 0.1 s later.
        Do("click Homemanager SelectLevel 0");
        Assert.True(Obj("Loader").activeSelf);
        Assert.Equal(0, Pref("LevelID"));
        Assert.Equal(0, Pref("SpawnPointNo"));
        Do("wait 0.1");
        Assert.Equal(Scenes.Level, SceneManager.GetActiveScene().name);
        // Two interstitials have been shown: one at garage start-up and one when the level loads.
        Assert.Equal(2, Count(Output, "Ad: interstitial"));
        // Back in the garage in the same session, Continue loads the level scene again.
        Reload(Scenes.Garage);
        Do("click Homemanager clickOnContinus", "wait 0.1");
        Assert.Equal(Scenes.Level, SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void FreeCoinsFromALoadedVideoAdd500()
    {
        Garage(() => PlayerPrefs.SetInt("TotalCoins", 100));
        // With a video ad loaded, ClickOnGetCoin pays 500 at once (100 + 500 = 600).
        // WatchRewardedAds pays another 500 and closes the video panel.
        Do("click Homemanager ClickOnGetCoin");
        Assert.Equal(600, Pref("TotalCoins"));
        Assert.Equal("600", TextOf("TotalCoins"));
        Do("click Homemanager WatchRewardedAds", "wait 0.4");
        Assert.Equal(1100, Pref("TotalCoins"));
        Assert.False(Obj("VideoPanel").activeSelf);
    }

    [Fact]
    public void FreeCoinsWithoutAVideoCheckTheConnection()
    {
        // NO_AD_FILL is set only while the garage loads, so start-up finds no ad. The finally
        // block clears it even if loading throws.
        System.Environment.SetEnvironmentVariable("NO_AD_FILL", "1");
        try { Garage(); }
        finally { System.Environment.SetEnvironmentVariable("NO_AD_FILL", null); }
        // Without a video, the panel opens; after 5 s it shows the connection message and a close
        // button, and no coins are paid.
        Do("click Homemanager ClickOnGetCoin");
        Assert.True(Obj("VideoPanel").activeSelf);
        Do("wait 5");
        Assert.Equal("Check your internet connection and try again.\n", TextOf("Message"));
        Assert.True(Obj("Close").activeSelf);
        Assert.Equal(0, Pref("TotalCoins"));
    }

    [Fact]
    public void TheGiftShowsWhileAnAdIsLoadedAndOpensIt()
    {
        Garage();
        // The gift is visible because start-up has an ad loaded.
        Assert.True(Obj("Gift").activeSelf);
        // Clicking the gift plays its destroy animation and shows a second interstitial, and the
        // gift hides within 0.6 s.
        Do("click Homemanager clickonGift");
        Assert.Equal("GiftIconDestroyAnim", Obj("Gift").GetComponent<Animator>().state);
        Assert.Equal(2, Count(Output, "Ad: interstitial"));
        Do("wait 0.6");
        Assert.False(Obj("Gift").activeSelf);
    }

    [Fact]
    public void WithAdsRemovedNoInterstitialOrGiftShows()
    {
        // Ads set to 1 suppresses the gift and the interstitials at start-up and exit, but exit
        // still quits after 2.1 s.
        Garage(() => PlayerPrefs.SetInt("Ads", 1));
        Do("click Homemanager exitGame");
        Assert.False(Obj("Gift").activeSelf);
        Assert.DoesNotContain("Ad: interstitial", Output);
        Assert.True(Obj("ThankYouPanel").activeSelf);
        Do("wait 2.1");
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void BackKeyOnTheMainScreenOpensAndClosesTheExitPanel()
    {
        Garage();
        // Each Escape press is held for 0.02 s. On the main screen, Escape toggles the exit panel.
        Do("key Escape 0.02");
        Assert.True(Obj("ExitPanel").activeSelf);
        Do("key Escape 0.02");
        Assert.False(Obj("ExitPanel").activeSelf);
    }

    [Fact]
    public void BackKeyClosesPanelsInOrder()
    {
        Garage();
        // Opens six panels and hides MainPanel, in an order that differs from the order in which
        // they close.
        Do("click Homemanager SetTrue SettingPanel", "click Homemanager SetTrue Shop", "click Homemanager SetTrue NoInternet",
            "click Homemanager SetFalse MainPanel", "click Homemanager SetTrue LevelCanvas", "click Homemanager SetTrue LevelPanel",
            "click Homemanager SetTrue CoinWindow", "click Homemanager SetTrue VideoPanel");
        // Escape closes panels in this fixed priority, not in the order they were opened.
        string[] order = { "SettingPanel", "NoInternet", "LevelPanel", "Shop", "CoinWindow", "VideoPanel" };
        foreach (string panel in order)
        {
            Do("key Escape 0.02");
            Assert.False(Obj(panel).activeSelf);
            // SkipWhile followed by Skip(1) yields the panels after the one just closed, and all
            // of them must still be open. For example, after SettingPanel closes, the other five
            // stay open.
            Assert.All(order.SkipWhile(p => p != panel).Skip(1), p => Assert.True(Obj(p).activeSelf));
        }
        // Closing the last panel brings MainPanel back and hides LevelCanvas, and only then does
        // Escape open the exit panel.
        Assert.True(Obj("MainPanel").activeSelf);
        Assert.False(Obj("LevelCanvas").activeSelf);
        Assert.False(Obj("ExitPanel").activeSelf);
        Do("key Escape 0.02");
        Assert.True(Obj("ExitPanel").activeSelf);
    }

    [Fact]
    public void ExitShowsTheAdThenTheThankYouPanelAndQuits()
    {
        Garage();
        // Exit shows an interstitial, mutes the audio listener and shows the thank-you panel. The
        // quit request comes only after 2.1 s.
        Do("click Homemanager exitGame");
        Assert.Equal(2, Count(Output, "Ad: interstitial"));
        Assert.True(Obj("ThankYouPanel").activeSelf);
        Assert.Equal(0f, AudioListener.volume);
        Assert.False(Application.quitRequested);
        Do("wait 2.1");
        Assert.True(Application.quitRequested);
        // Restores the listener volume that exit set to 0.
        AudioListener.volume = 1;
    }

    [Fact]
    public void RatingMovesTheEmojiAndTheTopRatingsOpenTheStorePage()
    {
        Garage();
        // Rating 3 places the emoji at x = -60 and shows the thank-you text. Rating 6 moves it 180
        // further, to 120, and uses sprite 4.
        Do("click Homemanager SetTrue ExitPanel", "click Homemanager Rate_emoj 3");
        Assert.True(Obj("MainEmoji").activeSelf);
        Assert.True(Obj("ThankYouText").activeSelf);
        Assert.Equal(-60, ((RectTransform)Obj("MainEmoji").transform).anchoredPosition.x);
        Do("click Homemanager Rate_emoj 6", "wait 0.2");
        Assert.Equal(120, ((RectTransform)Obj("MainEmoji").transform).anchoredPosition.x);
        Assert.Same(Home.emoji_list[4], Obj("MainEmoji").GetComponent<Image>().sprite);
        // The top rating opens the app's store page, built from Application.identifier.
        Assert.Contains("Application.OpenURL: https://play.google.com/store/apps/details?id=" + Application.identifier, Output);
        Do("click Homemanager more_games");
        Assert.Contains("Application.OpenURL: https://play.google.com/store/apps/developer?id=", Output);
    }

    [Fact]
    public void TheStoreStoresPricesAndABuyWithoutAConnectionOpensTheNoInternetDialog()
    {
        Garage();
        // Start-up stores the seven prices from Scenes.Prices under the one-based keys price1 to
        // price7.
        for (int i = 0; i < 7; i++) Assert.Equal(Scenes.Prices[i], PlayerPrefs.GetString("price" + (i + 1)));
        // Without a store connection, a consumable purchase opens NoInternet within 5 s and pays
        // nothing.
        Do("click Homemanager BuyConsumable");
        Do("wait 5");
        Assert.True(Obj("NoInternet").activeSelf);
        Assert.Equal(0, Pref("TotalCoins"));
    }

    [Fact]
    public void PaidPurchasesAddCoinsRemoveAdsAndUnlockAllLevels()
    {
        Garage();
        // Calls ProcessPurchase directly, as the store does after a completed purchase. Product 2
        // adds Scenes.Coins[2] to a balance of 0 and refreshes the coin text.
        Purchaser.instance.ProcessPurchase(new PurchaseEventArgs(Purchaser.product2));
        Assert.Equal(Scenes.Coins[2], Pref("TotalCoins"));
        Assert.Equal(Scenes.Coins[2].ToString(), TextOf("TotalCoins"));
        Purchaser.instance.ProcessPurchase(new PurchaseEventArgs(Purchaser.removeAds));
        Assert.Equal(1, Pref("Ads"));
        Purchaser.instance.ProcessPurchase(new PurchaseEventArgs(Purchaser.unloackAll));
        Assert.Equal(1, Pref("UnlockAllLevels"));
        // Unlock-all clears the lock on levels 0 to 9 for each of the three mode prefixes. Passing
        // a default of 1 makes a missing key fail the check.
        foreach (var mode in new[] { "", "Mode_2_", "Mode_3_" })
            Assert.All(Enumerable.Range(0, 10), i => Assert.Equal(0, PlayerPrefs.GetInt(mode + "LockLevelID" + i, 1)));
        Assert.False(Child("Levels_mode_3", 9, 2).activeSelf);
    }

    [Fact]
    public void CoordinateRowsAreAppendedTo123()
    {
        // The file lives in the streaming assets folder, outside the temporary data folder, so the
        // test deletes it itself.
        string path = Path.Combine(Application.streamingAssetsPath, "123.txt");
        Garage();
        // A 3-value SaveMap call alone leaves no file. After the 9-value SaveMap1 call, the file
        // holds both rows in call order, each ending in CRLF.
        Do("click OfflineAds SaveMap 1 2 3");
        Assert.False(File.Exists(path));
        Do("click OfflineAds SaveMap1 1 2 3 4 5 6 7 8 9");
        Assert.Equal("1 2 3\r\n1 2 3 4 5 6 7 8 9\r\n", File.ReadAllText(path));
        File.Delete(path);
    }

    [Fact]
    public void EngagementAdAndPanelHelpers()
    {
        Garage();
        // The engagement-ad click prints its unit name, and SetTrue and SetFalse switch the named
        // object on and off.
        Do("click Homemanager clickGreedyGamesAds unit7");
        Assert.Contains("GreedyGame: engagement window unit7", Output);
        Do("click Homemanager SetTrue CoinWindow");
        Assert.True(Obj("CoinWindow").activeSelf);
        Do("click Homemanager SetFalse CoinWindow");
        Assert.False(Obj("CoinWindow").activeSelf);
    }

    [Fact]
    public void TheSpinnerTurnsAndOpenGarageSpawnsTheCanvases()
    {
        Garage();
        var before = Obj("Spinner").transform.localRotation;
        Do("wait 0.5");
        Assert.NotEqual(before, Obj("Spinner").transform.localRotation);
        var turn = Obj("Spinner").transform.localRotation;
        // For a rotation about z only, 2·atan2(z, w) converted to degrees gives the angle, which
        // must read -60 at 0.6 s after load (0.1 + 0.5).
        Assert.Equal(-60, 2 * System.Math.Atan2(turn.z, turn.w) * 180 / System.Math.PI, 0);
        // Start-up spawns both canvases as clones.
        Assert.NotNull(Obj("MainCanvas(Clone)"));
        Assert.NotNull(Obj("LevelCanvas(Clone)"));
    }
}
