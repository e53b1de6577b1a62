/*
 * The level scene's manager. Awake readies a run: the run's flags go back to 0, and on a fresh start
 * (SpawnPointNo 0) the start-line flag and the coin count too, while a restart from a save point
 * keeps the run and its clock going; the music plays unless it is off. Every frame of the run
 * it turns the arrow keys and space into VehicleController2017.Move for the car that LevelLoad hands
 * it. It also holds the level's prefabs, panels, sounds and coin counts that the other scripts read.
 */
using UnityEngine;
using UnityEngine.UI;

public class InputSystem : MonoBehaviour
{
    public static InputSystem instance { get; set; }

    public GameObject[] Car;
    public GameObject MainCamera;
    public GameObject star_discription;
    public AudioSource bg_sound, coin_collect_sound;
    public Text Collect_Coin;
    public GameObject fire_flame;
    public GameObject level_failed_panel;
    public Image levl_fail_ad_image;
    public GameObject lavel_complete_panel, game_complete_panel;
    public Image level_comp_ad_img, game_comp_ad_img;
    public GameObject top_panel_control, mobileControlls;
    public int[] coins_par_levels, coins_11_20_levels, coins_21_30_levels;

    [HideInInspector]
    public VehicleController2017 controller;
    [HideInInspector]
    public bool up_arrow_flag;
    [HideInInspector]
    public float motorInput;

    void Awake()
    {
        instance = this;
        PlayerPrefs.SetInt("gameover", 0);
        PlayerPrefs.SetInt("time_stop", 0);
        PlayerPrefs.SetInt("levelcomplete", 0);
        PlayerPrefs.SetInt("car_crash_sound", 0);
        if (PlayerPrefs.GetInt("SpawnPointNo", 0) == 0)
        {
            PlayerPrefs.SetInt("gameStart", 0);
            PlayerPrefs.SetInt("Collected_coin", 0);
        }
        Collect_Coin.text = PlayerPrefs.GetInt("Collected_coin", 0).ToString();
        if (PlayerPrefs.GetInt("Music", 0) == 0)
        {
            bg_sound.Play();
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (controller == null)
        {
            return;
        }
        // A finish or a wreck ends the run; from then on the throttle stays at 0.
        bool running = PlayerPrefs.GetInt("gameover", 0) == 0 && PlayerPrefs.GetInt("levelcomplete", 0) == 0;
        up_arrow_flag = running && Input.GetKey(KeyCode.UpArrow);
        float steer = 0;
        if (running && Input.GetKey(KeyCode.LeftArrow))
        {
            steer -= 1;
        }
        if (running && Input.GetKey(KeyCode.RightArrow))
        {
            steer += 1;
        }
        if (up_arrow_flag)
        {
            motorInput = 1;
        }
        else if (running && Input.GetKey(KeyCode.DownArrow))
        {
            motorInput = -1;
        }
        else
        {
            motorInput = 0;
        }
        controller.Move(motorInput, steer, Input.GetKey(KeyCode.Space));
    }
}
