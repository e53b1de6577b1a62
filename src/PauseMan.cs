/*
 * Pauses and resumes gameplay. Pausing shows an offline ad, freezes time, makes the Player's
 * rigidbody kinematic, shows the pause panel and stops audio according to the saved settings.
 * Resuming reverses each of these steps. A separate button handler flips the saved Music flag and
 * swaps the sound icon on the pause panel. In the Music and Sound keys, 0 means the audio is
 * enabled, so it is stopped on pause and played on resume.
 */
using Firebase.Analytics;
using UnityEngine;
using UnityEngine.UI;

public class PauseMan : MonoBehaviour
{
    /// <summary>
    /// Set in Start. Until then, a pause request only shows the ad and leaves time running.
    /// </summary>
    private bool started;
    public GameObject mobileControlls;
    public GameObject btnPause;
    public Sprite[] sound_on_off_sprite;


    public static PauseMan instance { get; set; }

    public Image adImage;

    // Start is called before the first frame update
    void Start()
    {
        instance = this;
        started = true;
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Pause()
    {
        // The request is ignored while time_stop is nonzero or while the star description panel is
        // visible.
        if (PlayerPrefs.GetInt("time_stop", 0) == 0 && !InputSystem.instance.star_discription.activeSelf)
        {
            // A time scale of exactly 1 means the game is running, so this branch pauses; any
            // other scale resumes.
            if (Time.timeScale == 1.0f)
            {
                Show_ofline_ads_landscap.instance.ShowOfflineAds(adImage);
                if (started)
                {
                    btnPause.SetActive(true);
                    if (PlayerPrefs.GetInt("Music", 0) == 0)
                    {
                        // The icon sits at a fixed child path under the pause panel. Sprite 0 is
                        // used while Music is 0, and sprite 1 otherwise.
                        btnPause.transform.GetChild(0).GetChild(1).GetChild(0).GetChild(0).GetChild(2)
                            .GetComponent<Image>().sprite = sound_on_off_sprite[0];

                        InputSystem.instance.bg_sound.Stop();

                    }
                    else
                        btnPause.transform.GetChild(0).GetChild(1).GetChild(0).GetChild(0).GetChild(2).GetComponent<Image>()
                            .sprite = sound_on_off_sprite[1];
                    if (PlayerPrefs.GetInt("Sound", 0) == 0)
                    {
                        VehicleController2017.instance.car_sound.Stop();
                    }

                    // A time scale of 0 halts physics and scaled timers. Making the body kinematic
                    // also keeps the car from moving once time resumes.
                    Time.timeScale = 0;
                    GameObject.FindGameObjectWithTag("Player").GetComponent<Rigidbody>().isKinematic = true;
                }
            }
            else
            {
                btnPause.SetActive(false);
                Time.timeScale = 1;
                if (PlayerPrefs.GetInt("Sound", 0) == 0)
                {
                    VehicleController2017.instance.car_sound.Play();
                }

                if (PlayerPrefs.GetInt("Music", 0) == 0)
                {
                    InputSystem.instance.bg_sound.Play();
                }

                GameObject.FindGameObjectWithTag("Player").GetComponent<Rigidbody>().isKinematic = false;
            }
        }
    }


    /// <summary>
    /// Flips the Music flag. Turning music off stops background music at once. Turning it on only
    /// swaps the icon, and playback restarts on the next resume.
    /// </summary>
    public void sound_on_off_btn_click()
    {
        if (PlayerPrefs.GetInt("Music", 0) == 0)
        {
            btnPause.transform.GetChild(0).GetChild(1).GetChild(0).GetChild(0).GetChild(2).GetComponent<Image>()
                .sprite = sound_on_off_sprite[1];
            PlayerPrefs.SetInt("Music", 1);
            InputSystem.instance.bg_sound.Stop();
        }
        else
        {
            btnPause.transform.GetChild(0).GetChild(1).GetChild(0).GetChild(0).GetChild(2).GetComponent<Image>()
                            .sprite = sound_on_off_sprite[0];
            PlayerPrefs.SetInt("Music", 0);
        }
    }
}
