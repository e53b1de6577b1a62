/*
 * Counts elapsed level time upward, saving it to PlayerPrefs every running frame so a restart from
 * a spawn point can resume it, and shows it as MM:SS. Start picks the level's time limit from the
 * list for the saved GameMode, indexed by LevelID. It then fills the star description panel with
 * the level number and three finish-time bands built from that limit plus a 30 second margin. The
 * clock moves only while time_stop is 0 and gameStart is 1, keys this script reads but never
 * writes.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class TimerDown : MonoBehaviour
{
    //Timer class


    //Ui texteing for the digital timer
    public Text _text;
    //To calculate the init time
    float timerTime;

    //To convert seconds to minutes and seconds

    public float seconds;
    public float minutes;
    public float limit_seconds;

    List<int> MinList = new List<int>();
    /// <summary>
    /// Desert limits in seconds, indexed by LevelID; every LevelID that can be saved needs an entry
    /// here, or the lookup in Start throws an out-of-range error.
    /// </summary>
    public List<int> SecList = new List<int>();
    public List<int> Mode_2_SecList = new List<int>();
    public List<int> Mode_3_SecList = new List<int>();
    public GameObject star_discription;
    /// <summary>
    /// Assigned at the top of Start, before the label code reads the lists back through it.
    /// </summary>
    public static TimerDown Instance { get; set; }
    private void Start()
    {
        Instance = this;
        // SpawnPointNo 0 means a fresh start from zero; any other value resumes from the saved
        // timerTime.
        if (PlayerPrefs.GetInt("SpawnPointNo", 0) == 0)
        {
            timerTime = 0;
        }
        else
        {
            timerTime = PlayerPrefs.GetFloat("timerTime", 0);
        }

        // All three branches share one layout: child 3 takes the level label, and children 0, 1
        // and 2 take the slow, middle and fast bands. For example, a limit of 90 gives more than
        // 120, between 90 and 120, and less than 90. If GameMode matches no branch, limit_seconds
        // keeps its Inspector value and the texts are left unchanged.
        if (PlayerPrefs.GetString("GameMode", "Desert") == "Desert")
        {
            limit_seconds = SecList[PlayerPrefs.GetInt("LevelID")];
            // LevelID is zero-based, so ID 0 is shown as LEVEL 1.
            star_discription.transform.GetChild(0).GetChild(0).GetChild(0).GetChild(3).GetComponent<Text>().text = "LEVEL " + (PlayerPrefs.GetInt("LevelID", 0) + 1);
            star_discription.transform.GetChild(0).GetChild(0).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = "Finish time more " + (TimerDown.Instance.SecList[PlayerPrefs.GetInt("LevelID", 0)] + 30) + " Seconds";
            star_discription.transform.GetChild(0).GetChild(0).GetChild(0).GetChild(1).GetChild(0).GetComponent<Text>().text = "Finish time Between " + TimerDown.Instance.SecList[PlayerPrefs.GetInt("LevelID", 0)] + " to " + (TimerDown.Instance.SecList[PlayerPrefs.GetInt("LevelID", 0)] + 30) + " Seconds";
            star_discription.transform.GetChild(0).GetChild(0).GetChild(0).GetChild(2).GetChild(0).GetComponent<Text>().text = "Finish time less " + TimerDown.Instance.SecList[PlayerPrefs.GetInt("LevelID", 0)] + " Seconds";
        }
        else if (PlayerPrefs.GetString("GameMode", "Desert") == "Mountain")
        {
            limit_seconds = Mode_2_SecList[PlayerPrefs.GetInt("LevelID")];
            star_discription.transform.GetChild(0).GetChild(0).GetChild(0).GetChild(3).GetComponent<Text>().text = "LEVEL " + (PlayerPrefs.GetInt("LevelID", 0) + 1);
            star_discription.transform.GetChild(0).GetChild(0).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = "Finish time more " + (TimerDown.Instance.Mode_2_SecList[PlayerPrefs.GetInt("LevelID", 0)] + 30) + " Seconds";
            star_discription.transform.GetChild(0).GetChild(0).GetChild(0).GetChild(1).GetChild(0).GetComponent<Text>().text = "Finish time Between " + TimerDown.Instance.Mode_2_SecList[PlayerPrefs.GetInt("LevelID", 0)] + " to " + (TimerDown.Instance.Mode_2_SecList[PlayerPrefs.GetInt("LevelID", 0)] + 30) + " Seconds";
            star_discription.transform.GetChild(0).GetChild(0).GetChild(0).GetChild(2).GetChild(0).GetComponent<Text>().text = "Finish time less " + TimerDown.Instance.Mode_2_SecList[PlayerPrefs.GetInt("LevelID", 0)] + " Seconds";
        }
        else if (PlayerPrefs.GetString("GameMode", "Desert") == "Volcano")
        {
            limit_seconds = Mode_3_SecList[PlayerPrefs.GetInt("LevelID")];
            star_discription.transform.GetChild(0).GetChild(0).GetChild(0).GetChild(3).GetComponent<Text>().text = "LEVEL " + (PlayerPrefs.GetInt("LevelID", 0) + 1);
            star_discription.transform.GetChild(0).GetChild(0).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = "Finish time more " + (TimerDown.Instance.Mode_3_SecList[PlayerPrefs.GetInt("LevelID", 0)] + 30) + " Seconds";
            star_discription.transform.GetChild(0).GetChild(0).GetChild(0).GetChild(1).GetChild(0).GetComponent<Text>().text = "Finish time Between " + TimerDown.Instance.Mode_3_SecList[PlayerPrefs.GetInt("LevelID", 0)] + " to " + (TimerDown.Instance.Mode_3_SecList[PlayerPrefs.GetInt("LevelID", 0)] + 30) + " Seconds";
            star_discription.transform.GetChild(0).GetChild(0).GetChild(0).GetChild(2).GetChild(0).GetComponent<Text>().text = "Finish time less " + TimerDown.Instance.Mode_3_SecList[PlayerPrefs.GetInt("LevelID", 0)] + " Seconds";
        }
        // The panel is shown in every case, including when no mode branch matched.
        star_discription.SetActive(true);
    }

    void Update()
    {

        if (PlayerPrefs.GetInt("time_stop", 0) == 0 && PlayerPrefs.GetInt("gameStart", 0) == 1)
        {

            //calculate the time


            timerTime += Time.deltaTime;
            // Saved every running frame so the value survives a reload that starts from a spawn
            // point.
            PlayerPrefs.SetFloat("timerTime", timerTime);


            //Initializing the convertion

            minutes = Mathf.FloorToInt(timerTime / 60);
            // For example, timerTime 125.7 gives minutes 2 and seconds 5, shown as 02:05.
            seconds = Mathf.FloorToInt(timerTime - (minutes * 60));

            //Updating our timer UI

            _text.text = string.Format("{00:00}:{01:00}", minutes, seconds);
        }
        else
        {
            // While stopped, the last computed values are drawn again, so the display freezes
            // instead of resetting.
            _text.text = string.Format("{00:00}:{01:00}", minutes, seconds);
        }
    }
}
