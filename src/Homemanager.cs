/*
 * Runs the garage menu scene: it spawns the chosen car, lets the player cycle through cars, buy
 * cars, tyres and paint with coins, change settings, pick levels, and handles ads, rating and
 * exit. All progress lives in PlayerPrefs. There, 3 marks an owned car, tyre or paint, "CarID"
 * holds the last owned car shown, and "MYCarID" holds the car being browsed. A car change runs
 * NextCar or PrevCar and then the CarExitTime coroutine, which swaps the spawned model and the
 * lock UI. Tyre and paint purchases go Buy_* (check and confirm popup), then buy_* (deduct), then
 * Select_* (apply the texture to VehicleController2017's materials). Update steps the Escape key
 * back through open panels and shows a gift icon once an interstitial is loaded.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.Advertisements;
using System.Collections;
using UnityEngine.SceneManagement;
using Firebase;
using Firebase.Analytics;
using Firebase.Extensions;
using UnityEngine.Networking;
public class Homemanager : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start rather than Awake, so it stays null until this object's Start has run.
    /// </summary>
    public static Homemanager instance { get; set; }

    public int ID;
    public GameObject logo;
    public GameObject off_line_add;
    public Image adimage_app_icon; 
    public Image adImage_select_level;
    public AudioSource fast_move_panel_sound;
    /// <summary>
    /// Car prefabs indexed by ID. The same index selects Values, speed_value and handling_value, so
    /// those arrays need at least as many entries as this one.
    /// </summary>
    public GameObject[] car;
    /// <summary>
    /// Coin price of each car, shown on the Buy button and compared with TotalCoins in purchaseCar.
    /// </summary>
    public int[] Values;
    public GameObject speed_yellow,speed_red,handling_yellow,handling_red;
    /// <summary>
    /// Per-car widths: the yellow bar is sized to this width and the red marker is placed at this
    /// x.
    /// </summary>
    public int[] speed_value,handling_value;
    public Transform car_position;
    public GameObject UIObject_arrow,nextBtn,prevBtn,Buy,Lock,paint_panel,tyre_panel,customise_panel,Paint_btn,tyre_btn;
    public GameObject MainCanvas, LevelCanvas;
    public Text totalCoin;
    GameObject car1;
    public Image music_btn, sound_btn;
    /// <summary>
    /// Index 0 is shown when the Music or Sound pref is 0 (on), index 1 when it is 1 (off).
    /// </summary>
    public Sprite[] sound_on_off_sprite;
    public GameObject Select_control;
    public GameObject shopWindow;
    public AudioSource bg_sound, purchase_sound, btn_clk_cound;
    public Text Shop_window_text;


    public Text RewardeVideoAvailableText;
    public GameObject RewardedVideoAdsPanel;
    public GameObject RewardedVideoAdsPanel_close;
    
    public Button WatchRewardedAdsBtn;
    public Text RewardedVideoAdsPanel_TOP_text;
    public GameObject Levels;
    public GameObject Exit_Panel,Thnku;
    public GameObject Main_emoji;
    /// <summary>
    /// Read as emoji_list[emoj_index - 2], because the rating emojis are children 2 to 6 of
    /// Exit_Panel's first child; five entries are needed.
    /// </summary>
    public List<Sprite> emoji_list = new List<Sprite>();
    public GameObject  setting_panel,coin_window_panel, level_panel,iap_panel,thankyouPanel,toast_msg,Gift;
    private Animator gift_anim;
    public GameObject star_Description_panel;
    public Text total_coin_star_dis;
    public int[] timerList;
    public GameObject loader_level_scn;
    private float deltaTime;
    /// <summary>
    /// Target position, chosen emoji object and its child index, shared between Rate_emoj and its
    /// two coroutines.
    /// </summary>
    private Vector2 emoj_po;
    private GameObject emoj;
    private int emoj_index;
    void Awake()
    {
        // CarID defaults to 0 and is only written for owned cars, so the garage opens on the last
        // owned selection; MYCarID starts equal to it.
        ID = PlayerPrefs.GetInt("CarID", 0);
        PlayerPrefs.SetInt("MYCarID", ID);
        // CarExitTime removes this model by looking up an object tagged Player, so the swap only
        // works if the instance carries that tag.
        Instantiate(car[ID], car_position.position, car_position.rotation);
    }
   
    void Start(){  
        // Resets the time scale to 1 so the WaitForSeconds delays in this scene run at normal pace
        // whatever an earlier scene set.
        Time.timeScale = 1.0f;
        GreedyGame.Runtime.GreedyGameAgent.Instance.startEventRefresh();
        instance = this;
        // This branch runs only while scene_name is Splash, which is also the default when unset.
        // It is then set to Garage, so later visits skip it unless other code writes Splash back.
        if (PlayerPrefs.GetString("scene_name", "Splash") == "Splash")
        {

            // The async check reports back on the main thread. FireBase_Avail stores 1 or 0 for
            // other code to read, and a failure is also logged with its status.
            FirebaseApp.CheckAndFixDependenciesAsync().ContinueWithOnMainThread(task =>
            {
                DependencyStatus dependencyStatus = task.Result;
                if (dependencyStatus == DependencyStatus.Available)
                {
                    PlayerPrefs.SetInt("FireBase_Avail", 1);
                    print("Firebase Available ------ > avail ");
                }
                else
                {
                    print("Firebase not Available ------ > not avail");
                    PlayerPrefs.SetInt("FireBase_Avail", 0);
                    Debug.LogError(System.String.Format(
                      "Could not resolve all Firebase dependencies: {0}", dependencyStatus));
                }
            });


         
            GoogleMobileAdsDemoScript.instance.ShowInterstitial();
            PlayerPrefs.SetString("scene_name", "Garage");
        }

        // Everything below sets up the garage screen and runs only when MainCanvas is active at
        // start.
        if (MainCanvas.activeSelf){
            // Clearing the Gift latch lets Update show the gift icon again once an interstitial is
            // loaded.
            PlayerPrefs.SetInt("Gift", 0);
            gift_anim = Gift.GetComponent<Animator>();
            // On every garage start, car 0 and the first tyre and first paint of cars 0 to 4 are
            // marked owned (3). So the first car is always free and each car has a default tyre
            // and paint. Keys read "{carId}Tyre{slot}", e.g. "2Tyre0" for car 2.
            PlayerPrefs.SetInt("Car0", 3);

            PlayerPrefs.SetInt(0 + "Tyre" + 0, 3);
            PlayerPrefs.SetInt(1 + "Tyre" + 0, 3);
            PlayerPrefs.SetInt(2 + "Tyre" + 0, 3);
            PlayerPrefs.SetInt(3 + "Tyre" + 0, 3);
            PlayerPrefs.SetInt(4 + "Tyre" + 0, 3);

            PlayerPrefs.SetInt(0 + "ColorPaint" + 0, 3);
            PlayerPrefs.SetInt(1 + "ColorPaint" + 0, 3);
            PlayerPrefs.SetInt(2 + "ColorPaint" + 0, 3);
            PlayerPrefs.SetInt(3 + "ColorPaint" + 0, 3);
            PlayerPrefs.SetInt(4 + "ColorPaint" + 0, 3);

            UIObject_arrow.GetComponent<Animator>().Play("CarSelectArrowAnim", -1, 0);

            totalCoin.text = PlayerPrefs.GetInt("TotalCoins").ToString();

            // The bars are zeroed before the fill coroutines so the animation starts from empty.
            reset_Speed_handling();
            StartCoroutine(Show_Speed(ID));
            StartCoroutine(Show_handling(ID));
            // Any value other than 3, including an unset key (0), counts as not owned and shows
            // the lock and Buy button.
            if (PlayerPrefs.GetInt("Car" + ID.ToString()) == 3)
                {
                                Lock.SetActive(false);
                                Buy.SetActive(false);
                }
                else
                {
                                Lock.SetActive(true);
                                Buy.SetActive(true);
                }

            // The customise animator stays off until Select_customise_menu, so the stored tab
            // below is shown directly without an opening animation.
            customise_panel.transform.GetComponent<Animator>().enabled = false;

            print("open_which panel---0 ------ > " + PlayerPrefs.GetString("Custom_panel"));
            // Custom_panel defaults to Paint, and any other stored value opens the tyre panel
            // here. Child 1 of each tab button is its selected marker.
            if (PlayerPrefs.GetString("Custom_panel","Paint") == "Paint")
            {
                print("paint panel_open------- ");

                Paint_btn.transform.GetChild(1).gameObject.SetActive(true);
                tyre_btn.transform.GetChild(1).gameObject.SetActive(false);
                paint_panel.SetActive(true);
                tyre_panel.SetActive(false);
            }
            else
            {
                print("type panel_open------- ");
                Paint_btn.transform.GetChild(1).gameObject.SetActive(false);
                tyre_btn.transform.GetChild(1).gameObject.SetActive(true);
                paint_panel.SetActive(false);
                tyre_panel.SetActive(true);
            }

            // Music pref 0 means music on; 1 means off.
            if (PlayerPrefs.GetInt("Music", 0) == 0)
            {
                bg_sound.Play();
            }
        }
    }


    public void clickGreedyGamesAds(string UnitId)
    {
        print("-----111111111------------------->" + UnitId);
        // Passes the unit id straight to the GreedyGame agent to open its engagement window.
        GreedyGame.Runtime.GreedyGameAgent.Instance.showEngagementWindow(UnitId);
    }
    public void click_on_play_in_logo()
    {
        // Starts background music from the logo screen when the Music pref is on.
        if (PlayerPrefs.GetInt("Music", 0) == 0)
        {
            bg_sound.Play();
        }

    }
    public void clickOnPlay()
    {
        // The offline-ads helper fills the two image slots before its panel is shown.
        Show_ofline_ads_landscap.instance.ShowOfflineAds1(adimage_app_icon, adImage_select_level);
        off_line_add.SetActive(true);
        customise_panel.transform.GetComponent<Animator>().enabled = false;
    }
    public void Click_on_play_now()
    {
        print("play now");
        Show_ofline_ads_landscap.instance.ClickonDownloadButton();
    }

    void Update()
    {
        // Escape is ignored while the level loader is visible. Otherwise it closes only the
        // topmost layer, in this order: settings, the IAP sub-dialog (child 2), the level panel
        // unless a toast is up, the IAP panel, the coin window, the rewarded panel. From the bare
        // main screen it opens the exit prompt, and a second press closes it.
        if(Input.GetKeyDown(KeyCode.Escape)&& !(loader_level_scn.activeSelf))
        {
         
            if (setting_panel.activeSelf){
                setting_panel.SetActive(false);
            }
            else if (iap_panel.transform.GetChild(2).gameObject.activeSelf){
                iap_panel.transform.GetChild(2).gameObject.SetActive(false);
            }
            else if (level_panel.activeSelf && !toast_msg.activeSelf){ 
                // Leaving the level list or shop re-enables the first child of the main canvas and
                // hides the level canvas.
                MainCanvas.transform.GetChild(0).gameObject.SetActive(true);
                LevelCanvas.SetActive(false);
                level_panel.SetActive(false);
            }

            else if (iap_panel.activeSelf){
                print("mbsnbvnbv --- -- - - - - - > ");
                LevelCanvas.SetActive(false);
                MainCanvas.transform.GetChild(0).gameObject.SetActive(true);
                iap_panel.SetActive(false);
                // Restores the Buy button's price label and tab markers, as when coming back from
                // the shop by button.
                back_from_shop();
            }
            else if (coin_window_panel.activeSelf){
                coin_window_panel.SetActive(false);
            }
            else if (RewardedVideoAdsPanel.activeSelf){
                RewardedVideoAdsPanel.SetActive(false);
            }
            else if (MainCanvas.activeSelf && !setting_panel.activeSelf && !Exit_Panel.activeSelf && !off_line_add.activeSelf){
                Exit_Panel.SetActive(true);
            }
            else if (Exit_Panel.activeSelf){
                Exit_Panel.SetActive(false);
            }
        }

        // Checked every frame. The Gift pref is a latch, so the icon is switched on once and stays
        // latched until Start or clickonGift clears it. An Ads pref other than 0 suppresses it.
        if (GoogleMobileAdsDemoScript.instance.interstitial.IsLoaded() && PlayerPrefs.GetInt("Gift",0)==0 && PlayerPrefs.GetInt("Ads",0) == 0)
        {

            Gift.SetActive(true);
            PlayerPrefs.SetInt("Gift", 1);
        }

    }

    public void clickonGift()
    {
        // The icon is hidden 0.5 s later by wait_disable_gift so its destroy animation can play
        // first.
        gift_anim.Play("GiftIconDestroyAnim");
        StartCoroutine(wait_disable_gift());
        PlayerPrefs.SetInt("Gift", 0);
        GoogleMobileAdsDemoScript.instance.ShowInterstitial();

    }
    IEnumerator wait_disable_gift()
    {
        yield return new WaitForSeconds(0.5f);
        Gift.SetActive(false);
    }



    /// <summary>
    /// Each game mode reads its own lock key: "LockLevelID", "Mode_2_LockLevelID" or
    /// "Mode_3_LockLevelID", plus the level id. An unset key counts as locked (1), and only 0 opens
    /// the level. A GameMode other than the three names does nothing.
    /// </summary>
    public void SelectLevel(int level_id)
    {

        if(PlayerPrefs.GetString("GameMode", "Desert") == "Desert"){
            if (PlayerPrefs.GetInt("LockLevelID" + level_id, 1) == 0)
            {
                GoogleMobileAdsDemoScript.instance.ShowInterstitial();
                // The loader shown here also makes Update ignore Escape while the scene loads.
                loader_level_scn.SetActive(true);
                PlayerPrefs.SetInt("LevelID", level_id);
                // A newly chosen level always starts from spawn point 0.
                PlayerPrefs.SetInt("SpawnPointNo", 0);
                print("Mode 1 = Level no----- > =================>" + PlayerPrefs.GetInt("LevelID"));
                SceneManager.LoadSceneAsync("tarrein 2");
            }
            else
            {
                toast_msg.SetActive(true);
                // Display hides the toast again after 2.5 seconds.
                StartCoroutine(Display());

                toast_msg.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "Please, Complete Previous Level First.";
                print("please complete previous levels.");
            }
        }else if(PlayerPrefs.GetString("GameMode", "Desert") == "Mountain"){
             if (PlayerPrefs.GetInt("Mode_2_LockLevelID" + level_id, 1) == 0)
            {
                GoogleMobileAdsDemoScript.instance.ShowInterstitial();
                loader_level_scn.SetActive(true);
                PlayerPrefs.SetInt("LevelID", level_id);
                PlayerPrefs.SetInt("SpawnPointNo", 0);
                print("Mode 2 = Level no----- > =================>" + PlayerPrefs.GetInt("LevelID"));
                SceneManager.LoadSceneAsync("tarrein 2");
            }
            else
            {
                toast_msg.SetActive(true);
                StartCoroutine(Display());

                toast_msg.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "Please, Complete Previous Level First.";
                print("please complete previous levels.");
            }
        }
         else if(PlayerPrefs.GetString("GameMode", "Desert") == "Volcano"){
              if (PlayerPrefs.GetInt("Mode_3_LockLevelID" + level_id, 1) == 0)
            {
                GoogleMobileAdsDemoScript.instance.ShowInterstitial();
                loader_level_scn.SetActive(true);
                PlayerPrefs.SetInt("LevelID", level_id);
                PlayerPrefs.SetInt("SpawnPointNo", 0);
                print("Mode 2 = Level no----- > =================>" + PlayerPrefs.GetInt("LevelID"));
                SceneManager.LoadSceneAsync("tarrein 2");
            }
            else
            {
                toast_msg.SetActive(true);
                StartCoroutine(Display());

                toast_msg.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "Please, Complete Previous Level First.";
                print("please complete previous levels.");
            }
        }
        
    }
    IEnumerator Display()
    {
        // Each locked tap starts its own timer, and every timer hides the same toast object.
        yield return new WaitForSeconds(2.5f);
        toast_msg.SetActive(false);
    }

    public void clickOnContinus()
    {
        // Loads the level scene with whatever LevelID and SpawnPointNo are already stored, without
        // changing them.
        loader_level_scn.SetActive(true);
        SceneManager.LoadSceneAsync("tarrein 2");
    }


    /// <summary>
    /// SetTrue and SetFalse let UI events show or hide any object passed in.
    /// </summary>
    public void SetTrue(GameObject obj)
    {
        obj.SetActive(true);
    }

    public void SetFalse(GameObject obj)
    {
        obj.SetActive(false);
     }

   

 
    public void NextCar()
    {
        // The arrows stay hidden until CarExitTime finishes, so another tap cannot start a second
        // swap mid-way.
        nextBtn.SetActive(false);
        prevBtn.SetActive(false);
        // From ID 3 the index resets to -1 and then steps to 0. From 0, 1 or 2 it steps up by one
        // while the result stays below car.Length.
        if (ID == 3)
        {
            ID = -1;
        }
        if (ID < (car.Length-1))
        {
            ID++;
        }

        // Only MYCarID changes here; CarID is updated in CarExitTime and only when the new car is
        // owned.
        PlayerPrefs.SetInt("MYCarID", ID);
        print("n_ID --> " + PlayerPrefs.GetInt("MYCarID", 0));

        StartCoroutine(CarExitTime());
        reset_Speed_handling();
        StartCoroutine(Show_Speed(ID));
        StartCoroutine(Show_handling(ID));
     }

    public void PrevCar()
    {
        nextBtn.SetActive(false);
        prevBtn.SetActive(false);
        // From 0 it jumps to 4 and then steps down to 3. Together with NextCar the browsing cycle
        // covers IDs 0 to 3.
        if (ID == 0)
        {
            ID = 4;
        }
        if (ID > 0)
        {
            ID--;
        }

        PlayerPrefs.SetInt("MYCarID", ID);
        print("p_ID --> " + PlayerPrefs.GetInt("MYCarID", 0));

        StartCoroutine(CarExitTime());
        reset_Speed_handling();
        StartCoroutine(Show_Speed(ID));
        StartCoroutine(Show_handling(ID));

    }


    void reset_Speed_handling()
    {
        // Empties all four bar images so both fill animations restart from zero.
        speed_yellow.GetComponent<Image>().fillAmount = 0f;
        speed_red.GetComponent<Image>().fillAmount = 0f;
        handling_yellow.GetComponent<Image>().fillAmount = 0f;
        handling_red.GetComponent<Image>().fillAmount = 0f;
    }


    IEnumerator Show_Speed(int ID)
    {

        // The parameter shadows the ID field. The yellow bar fills by 0.05 about every 0.01 s
        // (about 20 steps), then the red marker fills by 0.2 (about 5 steps). Image.fillAmount is
        // clamped at 1, which ends each loop.
        speed_yellow.GetComponent<RectTransform>().sizeDelta = new Vector2(speed_value[ID], 13f);
        speed_red.GetComponent<RectTransform>().anchoredPosition = new Vector3(speed_value[ID], 0f, 0f);
        speed_red.GetComponent<RectTransform>().sizeDelta = new Vector2(12f, 12f);
        while (speed_yellow.GetComponent<Image>().fillAmount < 1f)
        {
            yield return new WaitForSeconds(0.01f);
            speed_yellow.GetComponent<Image>().fillAmount += 0.05f;
        }
        while (speed_red.GetComponent<Image>().fillAmount < 1f)
        {
            yield return new WaitForSeconds(0.01f);
            speed_red.GetComponent<Image>().fillAmount += 0.2f;
        }
    }
    IEnumerator Show_handling(int ID)
    {

        // Same layout and timing as Show_Speed, driven by handling_value.
        handling_yellow.GetComponent<RectTransform>().sizeDelta = new Vector2(handling_value[ID], 13f);
        handling_red.GetComponent<RectTransform>().anchoredPosition = new Vector3(handling_value[ID], 0f, 0f);
        handling_red.GetComponent<RectTransform>().sizeDelta = new Vector2(12f, 12f);
        while (handling_yellow.GetComponent<Image>().fillAmount < 1f)
        {
            yield return new WaitForSeconds(0.01f);
            handling_yellow.GetComponent<Image>().fillAmount += 0.05f;
        }
        while (handling_red.GetComponent<Image>().fillAmount < 1f)
        {
            yield return new WaitForSeconds(0.01f);
            handling_red.GetComponent<Image>().fillAmount += 0.2f;
        }
    }


    public void back_from_shop()
    {
            // For an unowned car this puts the price back on Buy, replacing the "Buy Now" left by
            // BuyCar. It shows the button's second child and stops both animators, so buying
            // starts again from the first tap.
            if (PlayerPrefs.GetInt("Car" + ID.ToString()) != 3)
            {
                            Lock.SetActive(true);
                            Buy.SetActive(true);
                            Buy.transform.GetChild(0).GetComponent<Text>().text = string.Empty + Values[ID];
                            Buy.transform.GetChild(1).GetComponent<Image>().enabled = true;

                           Buy.transform.GetChild(0).GetComponent<Animator>().enabled = false;
                           Buy.GetComponent<Animator>().enabled = false;
            }
            
            // Re-marks the stored tab; the Tyre case needs an exact "Tyre" value, unlike Start,
            // which treats anything but Paint as tyre.
            if (PlayerPrefs.GetString("Custom_panel", "Paint") == "Paint")
            {
                customise_panel.transform.GetComponent<Animator>().enabled = false;
                Paint_btn.transform.GetChild(1).gameObject.SetActive(true);
                tyre_btn.transform.GetChild(1).gameObject.SetActive(false);
            }
            else if (PlayerPrefs.GetString("Custom_panel", "Paint") == "Tyre")
            {
                customise_panel.transform.GetComponent<Animator>().enabled = false;
                Paint_btn.transform.GetChild(1).gameObject.SetActive(false);
                tyre_btn.transform.GetChild(1).gameObject.SetActive(true);
            }
    }


    IEnumerator CarExitTime()
    {
        // Removes the current model, then waits 0.5 s before showing the next one. ID is read
        // after the wait, so the lock state and the spawned prefab use its value at that moment.
        Destroy(GameObject.FindGameObjectWithTag("Player"));
        yield return new WaitForSeconds(0.5f);

        print("purchase Car----->" + PlayerPrefs.GetInt("Car" + ID.ToString()) + "  id----------- > "+ ID);

        if (PlayerPrefs.GetInt("Car" + ID.ToString()) == 3)
        {
            Lock.SetActive(false);
            Buy.SetActive(false);
            // CarID moves only to owned cars, so Awake and the customise keys always refer to an
            // owned car.
            PlayerPrefs.SetInt("CarID", ID);

        }
        else
        {
            Lock.SetActive(true);
            Buy.SetActive(true);
            Buy.transform.GetChild(1).GetComponent<Image>().enabled = true;
            Buy.transform.GetChild(0).GetComponent<Animator>().enabled = false;
            Buy.GetComponent<Animator>().enabled = false;
        }
        // The price label is set in both branches; for owned cars the Buy button is hidden anyway.
        Buy.transform.GetChild(0).GetComponent<Text>().text = string.Empty + Values[ID];

        Instantiate(car[ID], car_position.transform.position, car_position.transform.rotation);
        nextBtn.SetActive(true);
        prevBtn.SetActive(true);
        UIObject_arrow.GetComponent<Animator>().Play("CarSelectArrowAnim", -1, 0);
    }

    public void purchaseCar(Button btnBuy){
        // Buying takes two taps. The first tap, while the label still shows the price, runs
        // BuyCar, which changes it to "Buy Now". The second tap, with that label, performs the
        // purchase.
        if (btnBuy.transform.GetChild(0).GetComponent<Text>().text == "Buy Now")
        {

            // An owned car needs Values[ID] <= TotalCoins. If coins are short, the shop window
            // shows the shortfall, e.g. price 5000 with 3200 coins gives "1800 .".
            if (Values[ID]  <= PlayerPrefs.GetInt("TotalCoins"))
            {
                btnBuy.transform.GetChild(0).GetComponent<Animator>().enabled = false;
                PlayerPrefs.SetInt("Car" + ID.ToString(), 3);
                PlayerPrefs.SetInt("TotalCoins",  PlayerPrefs.GetInt("TotalCoins") - Values[ID] );
                Lock.SetActive(false);
                PlayerPrefs.SetInt("CarID", ID);
                print("car id000--------> " + PlayerPrefs.GetInt("CarID"));
                Buy.SetActive(false);
                totalCoin.text = PlayerPrefs.GetInt("TotalCoins").ToString();
                // Sound pref 0 means sound effects on.
                if (PlayerPrefs.GetInt("Sound", 0) == 0)
                {
                    purchase_sound.Play();
                }
            }
            else{
                shopWindow.SetActive(true);
                Shop_window_text.text = Values[ID] - PlayerPrefs.GetInt("TotalCoins") + " .";
            }
        }
        else{
            btnBuy.GetComponent<Animator>().enabled = true;
            StartCoroutine(BuyCar(btnBuy));
        }


    }

    IEnumerator BuyCar(Button btnBuy){
        // After the 0.6 s first clip the coin icon (child 1) is hidden and the label set to "Buy
        // Now", the text purchaseCar checks for the second tap.
        btnBuy.GetComponent<Animator>().Play("Buy_Button",-1,0);
        yield return new WaitForSeconds(.6f);
        btnBuy.transform.GetChild(1).GetComponent<Image>().enabled = false;
        btnBuy.transform.GetChild(0).GetComponent<Text>().text = "Buy Now";
        btnBuy.transform.GetChild(0).GetComponent<Animator>().enabled = true;
        btnBuy.GetComponent<Animator>().Play("Buy_Button1",-1,0);
    }










    public void popup_bye_btn_intirePanel(int C_ID){
        // Child 0 of each of the five slots is its confirm popup; only the chosen slot's popup is
        // shown.
        for (int i = 0; i < 5; i++)
        {
            if (i == C_ID)
            {
                tyre_panel.transform.GetChild(i).GetChild(0).gameObject.SetActive(true);
            }
            else
            {
                tyre_panel.transform.GetChild(i ).GetChild(0).gameObject.SetActive(false);
            }
        }
    }


    public void Buy_Tyre(int T_ID)
    {
        print("TAG--->" + PlayerPrefs.GetInt("CarID") + "Tyre" + T_ID);
        // Ownership is checked for the current CarID. Unowned and affordable opens the confirm
        // popup; the coins move later in buy_car_tire. Unowned and unaffordable shows the
        // shortfall. Owned closes every popup and applies the tyre.
        if (PlayerPrefs.GetInt(PlayerPrefs.GetInt("CarID") + "Tyre" + T_ID.ToString()) != 3){
            if (PlayerPrefs.GetInt("TotalCoins") >= VehicleController2017.instance.Tyre_Price[T_ID]){
                popup_bye_btn_intirePanel(T_ID);
            }
            else{
                shopWindow.SetActive(true);
                Shop_window_text.text = VehicleController2017.instance.Tyre_Price[T_ID] - PlayerPrefs.GetInt("TotalCoins") + " .";
            }
        }
        else{
            for (int i = 0; i < 5; i++)
            {
                tyre_panel.transform.GetChild(i).GetChild(0).gameObject.SetActive(false);
            }
            Select_Tyre(T_ID);
           
        }


    }

    public void buy_car_tire(int T_ID)
    {
        // No balance check here; the affordability check in Buy_Tyre happens before the popup that
        // leads to this call.
        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - VehicleController2017.instance.Tyre_Price[T_ID]);
        totalCoin.text = PlayerPrefs.GetInt("TotalCoins").ToString();
        PlayerPrefs.SetInt(PlayerPrefs.GetInt("CarID") + "Tyre" + T_ID.ToString(), 3);
        PlayerPrefs.SetInt(PlayerPrefs.GetInt("CarID") + "TyreID", T_ID);
        // Marks the slot owned and chosen for this car and clears first_tyre_set for it. Children
        // 2 to 4 are then hidden to drop the locked look.
        PlayerPrefs.SetInt("first_tyre_set" + PlayerPrefs.GetInt("CarID"), 0);

        tyre_panel.transform.GetChild(T_ID).GetChild(2).gameObject.SetActive(false);
        tyre_panel.transform.GetChild(T_ID).GetChild(3).gameObject.SetActive(false);
        tyre_panel.transform.GetChild(T_ID).GetChild(4).gameObject.SetActive(false);
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            purchase_sound.Play();
        }
        Select_Tyre(T_ID);
    }

    public void Select_Tyre(int id)
    {
        // The texture is applied only to an owned tyre, so an unowned id leaves the car unchanged.
        if (PlayerPrefs.GetInt(PlayerPrefs.GetInt("CarID") + "Tyre" + id.ToString()) == 3)
        {
            VehicleController2017.instance.tyre_maretial.mainTexture = VehicleController2017.instance.Tyre_texture[id];
            PlayerPrefs.SetInt(PlayerPrefs.GetInt("CarID") + "TyreID", id);
            print("tyer color------------ > " + PlayerPrefs.GetInt(PlayerPrefs.GetInt("CarID") + "TyreID"));
        }
    }

    public void Set_tyre_texture(int ID)
    {
        // For car ID, owned slots hide children 2 to 4 and the others show them. Child 3's first
        // child gets the price from Tyre_Price. The parameter shadows the ID field.
        for (int i = 0; i < 5; i++)
        { 
            print("Set_tyre_texture------------ >   " + ID + "     --------- > " + PlayerPrefs.GetInt(ID + "Tyre" + i) + "   ------ i ---- >"+ i);
            if (PlayerPrefs.GetInt(ID + "Tyre" + i) == 3)
            {
                tyre_panel.transform.GetChild(i).GetChild(2).gameObject.SetActive(false);
                tyre_panel.transform.GetChild(i).GetChild(3).gameObject.SetActive(false);
                tyre_panel.transform.GetChild(i).GetChild(4).gameObject.SetActive(false);
            }
            else
            {
                tyre_panel.transform.GetChild(i).GetChild(2).gameObject.SetActive(true);
                tyre_panel.transform.GetChild(i).GetChild(3).gameObject.SetActive(true);
                tyre_panel.transform.GetChild(i).GetChild(4).gameObject.SetActive(true);
            }
            tyre_panel.transform.GetChild(i).GetChild(3).GetChild(0).GetComponent<Text>().text = VehicleController2017.instance.Tyre_Price[i].ToString();
        }

        // After the loop the tyre material's normal map texture is cleared and the _NORMALMAP
        // keyword enabled.
        VehicleController2017.instance.tyre_maretial.SetTexture("_BumpMap", null);
        VehicleController2017.instance.tyre_maretial.EnableKeyword("_NORMALMAP");


    }


    public void popup_bye_btn(int C_ID){
        // Paint version of the tyre popup toggle: only the chosen slot's child 0 stays visible.
        for (int i = 0; i < 5; i++)
        {
            if (i == C_ID)
            {
                paint_panel.transform.GetChild(i).GetChild(0).gameObject.SetActive(true);
            }  
            else
            {
                paint_panel.transform.GetChild(i ).GetChild(0).gameObject.SetActive(false);
            }
        }
    }


    public void Buy_ColorPaint(int C_ID)
    {
        print("TAG--->" + PlayerPrefs.GetInt("CarID") + "ColorPaint" + C_ID);
        // Same three outcomes as Buy_Tyre, using ColorPaint keys and ColorPaint_Price.
        if (PlayerPrefs.GetInt(PlayerPrefs.GetInt("CarID") + "ColorPaint" + C_ID.ToString()) != 3)
        {
            if (PlayerPrefs.GetInt("TotalCoins") >= VehicleController2017.instance.ColorPaint_Price[C_ID])
            {
                popup_bye_btn(C_ID);
            }
            else
            {
                shopWindow.SetActive(true);
                Shop_window_text.text = VehicleController2017.instance.ColorPaint_Price[C_ID] - PlayerPrefs.GetInt("TotalCoins") + " .";
            }
        }
        else
        {
            for (int i = 0; i < 5; i++)
            {
                paint_panel.transform.GetChild(i).GetChild(0).gameObject.SetActive(false);
            }
            Select_ColorPaint(C_ID);
        }


    }


    public void buy_car_paint_color(int C_ID)
    {
        // Deducts without a balance check; Buy_ColorPaint checks before opening the popup that
        // leads here.
        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - VehicleController2017.instance.ColorPaint_Price[C_ID]);
        totalCoin.text = PlayerPrefs.GetInt("TotalCoins").ToString();
        PlayerPrefs.SetInt(PlayerPrefs.GetInt("CarID") + "ColorPaint" + C_ID.ToString(), 3);
        PlayerPrefs.SetInt(PlayerPrefs.GetInt("CarID") + "ColorPaintID", C_ID);
        PlayerPrefs.SetInt("first_paint_set" + PlayerPrefs.GetInt("CarID"), 0);

        paint_panel.transform.GetChild(C_ID).GetChild(2).gameObject.SetActive(false);
        paint_panel.transform.GetChild(C_ID).GetChild(3).gameObject.SetActive(false);
        paint_panel.transform.GetChild(C_ID).GetChild(4).gameObject.SetActive(false);
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            purchase_sound.Play();
        }
        Select_ColorPaint(C_ID);
    }

    public void Select_ColorPaint(int id)
    {
        // For an owned paint the same texture goes on the paint material and on car_material
        // entries 0 and 1, so that array needs at least two entries.
        if (PlayerPrefs.GetInt(PlayerPrefs.GetInt("CarID") + "ColorPaint" + id.ToString()) == 3)
        {
            VehicleController2017.instance.ColorPaint_maretial.mainTexture = VehicleController2017.instance.ColorPaint_texture[id];
            VehicleController2017.instance.car_material[0].mainTexture = VehicleController2017.instance.ColorPaint_texture[id];
            VehicleController2017.instance.car_material[1].mainTexture = VehicleController2017.instance.ColorPaint_texture[id];
            PlayerPrefs.SetInt(PlayerPrefs.GetInt("CarID") + "ColorPaintID", id);
            print("ColorPaint color------------ > " + PlayerPrefs.GetInt(PlayerPrefs.GetInt("CarID") + "ColorPaintID"));
        }
    }

    public void Set_ColorPaint_texture(int ID)
    {
        // Same slot refresh as Set_tyre_texture for the paint panel, without touching any
        // material.
        for (int i = 0; i < 5; i++)
        {
            if (PlayerPrefs.GetInt(ID + "ColorPaint" + i) == 3)
            {
                paint_panel.transform.GetChild(i).GetChild(2).gameObject.SetActive(false);
                paint_panel.transform.GetChild(i).GetChild(3).gameObject.SetActive(false);
                paint_panel.transform.GetChild(i).GetChild(4).gameObject.SetActive(false);
            }
            else
            {
                paint_panel.transform.GetChild(i).GetChild(2).gameObject.SetActive(true);
                paint_panel.transform.GetChild(i).GetChild(3).gameObject.SetActive(true);
                paint_panel.transform.GetChild(i).GetChild(4).gameObject.SetActive(true);
            }
            paint_panel.transform.GetChild(i).GetChild(3).GetChild(0).GetComponent<Text>().text = VehicleController2017.instance.ColorPaint_Price[i].ToString();
        }
    }




    public void Select_customise_menu(string option)
    {
        // All popups in both panels close first.
        for (int i = 0; i < 5; i++)
        {
            paint_panel.transform.GetChild(i).GetChild(0).gameObject.SetActive(false);
            tyre_panel.transform.GetChild(i).GetChild(0).gameObject.SetActive(false);
        }

        // A tab switches only if its panel is not already active. It enables the animator, moves
        // the marker, saves the choice in Custom_panel for Start and back_from_shop, and plays the
        // opening clip. Tapping the open tab only closes popups.
        if (option == "Paint" && !paint_panel.activeSelf){
            customise_panel.transform.GetComponent<Animator>().enabled = true;
            print("open panel--------- > paint_panel");
            Paint_btn.transform.GetChild(1).gameObject.SetActive(true);
            tyre_btn.transform.GetChild(1).gameObject.SetActive(false);
            PlayerPrefs.SetString("Custom_panel", option);
            customise_panel.GetComponent<Animator>().Play("Paint_panel_open_Anim", -1, 0);
        }else if (option == "Tyre" && !tyre_panel.activeSelf){
            customise_panel.transform.GetComponent<Animator>().enabled = true;
            print("open panel--------- > tyre_panel");
            Paint_btn.transform.GetChild(1).gameObject.SetActive(false);
            tyre_btn.transform.GetChild(1).gameObject.SetActive(true);
            PlayerPrefs.SetString("Custom_panel", option);
            customise_panel.GetComponent<Animator>().Play("Tyre_panel_open_Anim", -1, 0);
        }
        print("open_which panel--------- > " + PlayerPrefs.GetString("Custom_panel"));
    }

    public void Set_Setting(){
        for (int i = 0; i < 5; i++){
            // ControlType defaults to 1. Of the five options, the stored one turns cyan at scale
            // 1.2 and the rest white at 0.9.
            if (PlayerPrefs.GetInt("ControlType", 1) == i){
                Select_control.transform.GetChild(i).GetComponent<Image>().color = new Color32(0, 246, 255, 255);
                Select_control.transform.GetChild(i).localScale = new Vector3(1.2f,1.2f,1);
            }
            else
            {
                Select_control.transform.GetChild(i).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                Select_control.transform.GetChild(i).localScale = new Vector3(0.9f, 0.9f, 1);
            }
        }

        // Button sprites follow the prefs: 0 shows the on sprite, anything else the off sprite.
        if (PlayerPrefs.GetInt("Music", 0) == 0)
        {
            music_btn.sprite = sound_on_off_sprite[0];
        }
        else
        {
            music_btn.sprite = sound_on_off_sprite[1];
        }
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            sound_btn.sprite = sound_on_off_sprite[0];
        }
        else
        {
            sound_btn.sprite = sound_on_off_sprite[1];
        }
    }

    public void Set_control(int i){

        // All five are reset before highlighting i, so exactly one looks selected. i must be 0 to
        // 4 for GetChild.
        for (int j = 0; j < 5; j++)
        {
            Select_control.transform.GetChild(j).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            Select_control.transform.GetChild(j).localScale = new Vector3(0.9f, 0.9f, 1);
        }

        Select_control.transform.GetChild(i).GetComponent<Image>().color = new Color32(0, 246, 255, 255);
        Select_control.transform.GetChild(i).localScale = new Vector3(1.2f, 1.2f, 1);

        PlayerPrefs.SetInt("ControlType", i);


    }

    public void music_on_off_btn_click()
    {
        
        // Toggles Music between 0 (on, plays bg_sound) and 1 (off, stops it).
        if (PlayerPrefs.GetInt("Music",0) == 0)
        {
            music_btn.sprite = sound_on_off_sprite[1];
            PlayerPrefs.SetInt("Music", 1);
            bg_sound.Stop();
        }
        else
        {
            music_btn.sprite = sound_on_off_sprite[0];
            PlayerPrefs.SetInt("Music", 0);
            bg_sound.Play();
        }
    }

    public void sound_on_off_btn_click()
    {
        // Only flips the pref and sprite; the sound effects check the Sound pref themselves before
        // playing.
        if (PlayerPrefs.GetInt("Sound",0) == 0)
        {
            sound_btn.sprite = sound_on_off_sprite[1];
            PlayerPrefs.SetInt("Sound", 1);
        }
        else
        {

            sound_btn.sprite = sound_on_off_sprite[0];
            PlayerPrefs.SetInt("Sound", 0);
        }
    }

    public void ClickOnGetCoin()
    {
        print("ClickOnGetCoin============>");
        // With a loaded video the level canvas is hidden and the video shown with argument 0.
        // Otherwise the rewarded panel explains the wait via checkInternetConnection.
        if (GoogleMobileAdsDemoScript.instance.rewardBasedVideo.IsLoaded()){
            LevelCanvas.SetActive(false);
            GoogleMobileAdsDemoScript.instance.ShowRewardBasedVideo(0);
        }
       
        else{
            StartCoroutine(checkInternetConnection());
        }
        // Either way the customise tab marker is restored from Custom_panel.
        if (PlayerPrefs.GetString("Custom_panel", "Paint") == "Paint")
        {
            customise_panel.transform.GetComponent<Animator>().enabled = false;
            Paint_btn.transform.GetChild(1).gameObject.SetActive(true);
            tyre_btn.transform.GetChild(1).gameObject.SetActive(false);
        }
        else if (PlayerPrefs.GetString("Custom_panel", "Paint") == "Tyre")
        {
            customise_panel.transform.GetComponent<Animator>().enabled = false;
            Paint_btn.transform.GetChild(1).gameObject.SetActive(false);
            tyre_btn.transform.GetChild(1).gameObject.SetActive(true);
        }

    }
    IEnumerator checkInternetConnection()
    {
        print("checkInternetConnection============>");
        // The panel opens with a wait message, and the watch button is hidden by scaling it to
        // zero rather than deactivating it.
        RewardedVideoAdsPanel.SetActive(true);
        RewardeVideoAvailableText.text = "No video ads available right now!\n";
        RewardeVideoAvailableText.gameObject.transform.GetChild(0).GetComponent<Text>().text = "please wait.";
        WatchRewardedAdsBtn.GetComponent<RectTransform>().localScale = new Vector3(0f, 0f, 0f);
        // Fetching a web page tests connectivity; any error counts as offline.
        WWW www = new WWW("https://www.google.com");
        yield return www;

        if (www.error != null)
        {
            // Offline: the panel shows a retry message and the close button, and the watch button
            // stays hidden.
            RewardedVideoAdsPanel_TOP_text.text = "FREE COIN";
            RewardeVideoAvailableText.gameObject.transform.GetChild(0).GetComponent<Text>().text = string.Empty;
            RewardeVideoAvailableText.text = "Check your internet connection and try again.\n";
            WatchRewardedAdsBtn.GetComponent<RectTransform>().localScale = new Vector3(0f, 0f, 0f);
            RewardedVideoAdsPanel_close.SetActive(true);
        }
        else if(www.error == null)
        {
            // Online: the close button is hidden. The 500-coin offer shows if RewardedAds_flag is
            // set; otherwise WaitForVideo polls.
            RewardedVideoAdsPanel_close.SetActive(false);
            RewardedVideoAdsPanel_TOP_text.text = "FREE COIN";
            if (GoogleMobileAdsDemoScript.instance.RewardedAds_flag){
                RewardeVideoAvailableText.gameObject.transform.GetChild(0).GetComponent<Text>().text = string.Empty;
                RewardeVideoAvailableText.text = "Watch full video to get 500 coin.\n";
                WatchRewardedAdsBtn.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
            }
            else
            {
                RewardeVideoAvailableText.text = "No video ads available right now!\n";
                WatchRewardedAdsBtn.GetComponent<RectTransform>().localScale = new Vector3(0f, 0f, 0f);
                StartCoroutine(WaitForVideo());
            }
        }

    }





    IEnumerator WaitForVideo()
    {
        print("WaitForVideo============>");
        // Runs until RewardedAds_flag turns true. Each 1.5 s pass requests another video and
        // cycles the "please wait" dots from one to three. The loop's only exit is the break.
        while (true)
        {
            if (GoogleMobileAdsDemoScript.instance.RewardedAds_flag)
            {
                RewardeVideoAvailableText.gameObject.transform.GetChild(0).GetComponent<Text>().text = string.Empty;
                RewardeVideoAvailableText.text = "Watch full video to get 500 coin.\n";
                WatchRewardedAdsBtn.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
                break;
            }
            else if(!GoogleMobileAdsDemoScript.instance.RewardedAds_flag)
            {
                GoogleMobileAdsDemoScript.instance.RequestRewardBasedVideo();
            }
            RewardeVideoAvailableText.gameObject.transform.GetChild(0).GetComponent<Text>().text = "please wait.";
            yield return new WaitForSeconds(.5f);
            RewardeVideoAvailableText.gameObject.transform.GetChild(0).GetComponent<Text>().text = "please wait..";
            yield return new WaitForSeconds(.5f);
            RewardeVideoAvailableText.gameObject.transform.GetChild(0).GetComponent<Text>().text = "please wait...";
            yield return new WaitForSeconds(.5f);
        }
    }

    public void WatchRewardedAds()
    {
        print("WatchRewardedAds============>");
        // The panel closes first, and the video is shown 0.3 s later by waitforLoadVideo.
        RewardedVideoAdsPanel.SetActive(false);
        StartCoroutine(waitforLoadVideo());
    }

    IEnumerator waitforLoadVideo()
    {
        print("waitforLoadVideo============>");
        yield return new WaitForSeconds(.3f);
        GoogleMobileAdsDemoScript.instance.ShowRewardBasedVideo(0);
    }

    public void Rate_emoj(int index) {

        // Both coroutines are started by name, which is what lets them be stopped by name here
        // before a new pick.
        StopCoroutine("Rate_emoj_1");
        StopCoroutine("emoji_text_anim");
        emoj_index = index;
        // index is the child index (2 to 6) of the tapped emoji inside Exit_Panel's first child.
        emoj = Exit_Panel.transform.GetChild(0).GetChild(emoj_index).gameObject;
        emoj_po = emoj.GetComponent<RectTransform>().anchoredPosition;

        // Turning Thnku off and on again re-triggers its enable, even when it was already showing.
        if (index == 2 || index == 3 || index == 4)
        {
            Thnku.SetActive(false);
            Thnku.SetActive(true);
        }


        // On the first pick Main_emoji appears straight over the chosen emoji. Later picks swap
        // the sprite and slide it there. Picks 5 and 6 open the store page, immediately on the
        // first pick or after the slide.
        if (!Main_emoji.activeSelf)
        {
            Main_emoji.SetActive(true);
            Main_emoji.GetComponent<Image>().sprite = emoji_list[emoj_index - 2];
            Main_emoji.GetComponent<RectTransform>().anchoredPosition = emoj_po;
            if (emoj_index==5 || emoj_index ==6)
            {
                Rate_App_1();
            }
        }
        else
        {
            Main_emoji.GetComponent<Image>().sprite = emoji_list[emoj_index - 2];
            StartCoroutine("Rate_emoj_1");
        }

        // All five labels return to y = -32, grey, size 13, before the chosen one turns white at
        // size 14 and moves down.
        for (int i = 2; i < 7; i++)
        {
            Exit_Panel.transform.GetChild(0).GetChild(i).GetChild(0).GetComponent<RectTransform>().anchoredPosition = new Vector2(0,-32);
            Exit_Panel.transform.GetChild(0).GetChild(i).GetChild(0).GetComponent<Text>().color = new Color32(178,178, 178, 255);
            Exit_Panel.transform.GetChild(0).GetChild(i).GetChild(0).GetComponent<Text>().fontSize = 13;
        }
        StartCoroutine("emoji_text_anim");
        emoj.transform.GetChild(0).GetComponent<Text>().fontSize = 14;
        emoj.transform.GetChild(0).GetComponent<Text>().color = new Color32(255, 255, 255, 255);


    }

    IEnumerator Rate_emoj_1() {
        // Moves up to 30 units per roughly 0.01 s step; the loop tests only x. E.g. 120 units
        // apart takes 4 steps. The assignment after the loop snaps to the exact target, including
        // y.
        while (Main_emoji.GetComponent<RectTransform>().anchoredPosition.x != emoj_po.x)
        {
            yield return new WaitForSeconds(0.01f);
            Main_emoji.GetComponent<RectTransform>().anchoredPosition = Vector2.MoveTowards(Main_emoji.GetComponent<RectTransform>().anchoredPosition, emoj_po, 30);
        }

        Main_emoji.GetComponent<RectTransform>().anchoredPosition = emoj_po;
        if (emoj_index==5 || emoj_index ==6)
        {
            Rate_App_1();
        }
    }

    void Rate_App_1() {
        // Opens the store listing for this app's own identifier.
        Application.OpenURL("https://play.google.com/store/apps/details?id=" + Application.identifier);
    }

    IEnumerator emoji_text_anim() {
        // Moves the chosen label down 2 units per step until it is no longer above -40. From the
        // reset -32 that is 4 steps.
        while (emoj.transform.GetChild(0).GetComponent<RectTransform>().anchoredPosition.y > -40)
        {
            yield return new WaitForSeconds(0.01f);
            emoj.transform.GetChild(0).GetComponent<RectTransform>().anchoredPosition = new Vector2(0,emoj.transform.GetChild(0).GetComponent<RectTransform>().anchoredPosition.y-2);
        }
    }
        
 

    public void exitGame()
    {
        // With ads on (Ads pref 0) and an interstitial loaded, thankyouflag is set and the ad
        // shown; the ads script takes it from there. Otherwise the thank-you panel closes the app.
        if (PlayerPrefs.GetInt("Ads",0) == 0)
        {
            print(" ,,, 111 ............");
            if (GoogleMobileAdsDemoScript.instance.interstitial.IsLoaded())
            {

                print(" ,,, 222 ...");
                GoogleMobileAdsDemoScript.instance.thankyouflag = true;
                GoogleMobileAdsDemoScript.instance.interstitial.Show();
            }
            else{

                print(" ,,, 333 ...");
                StartCoroutine(Show_interAd_in_thankyoupanel());
            }
        }
        else
        { 
            print(" ,,, 444 .........."); StartCoroutine(Show_interAd_in_thankyoupanel());
        }
    }
    public IEnumerator Show_interAd_in_thankyoupanel()
    {
        // Mutes all audio, clears thankyouflag, shows the thank-you panel for 2 seconds, then
        // quits.
        AudioListener.volume = 0f;
        print(" ,,, 555 ...");
        GoogleMobileAdsDemoScript.instance.thankyouflag = false;
        thankyouPanel.SetActive(true);
        yield return new WaitForSeconds(2f);
        Application.Quit();
    }

    public void more_games()
    {
        // Opens the developer's store page.
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Developer");
    }

    public void btn_click_sound(){
        // Plays the click sound only when the Sound pref is 0.
        if (PlayerPrefs.GetInt("Sound",0) == 0){
            btn_clk_cound.Play();
        }
    }

    //************************ IAP************************* 
    public void BuyConsumable()
    {
        // Each IAP method forwards to the matching method on Purchaser.instance, so UI buttons can
        // bind to this scene object.
        Purchaser.instance.BuyConsumable();
    }
    public void BuyConsumable1()
    {
        Purchaser.instance.BuyConsumable1();
    }
    public void BuyConsumable2()
    {
        Purchaser.instance.BuyConsumable2();
    }
    public void BuyConsumable3()
    {
        Purchaser.instance.BuyConsumable3();
    }
    public void BuyConsumable4()
    {
        Purchaser.instance.BuyConsumable4();
    }
    public void BuyNonConsumable()
    {
        Purchaser.instance.BuyNonConsumable();
    }
    public void BuyNonConsumable2()
    {
        Purchaser.instance.BuyNonConsumable2();
    }

}
