/*
 * Drives the level-select screen for three modes: Desert, Mountain and Volcano. Each mode has its
 * own container of ten level buttons. On every enable, it shows the container and mode image for
 * the saved GameMode. It then updates every button in all three containers from PlayerPrefs:
 * unlocked levels lose their lock overlay, and the saved star count decides which star child is
 * visible. SelectLevelMode switches the visible container and saves the choice for the next
 * enable.
 */
using UnityEngine;

public class SelectLevel : MonoBehaviour
{
    /// <summary>
    /// Levels, Levels_mode_2 and Levels_mode_3 belong to Desert, Mountain and Volcano, and exactly
    /// one of them is active at a time.
    /// </summary>
    public GameObject Mode_image;
    public GameObject Levels;
    public GameObject Levels_mode_2;
    public GameObject Levels_mode_3;

    /// <summary>
    /// Indexed 0 for Desert, 1 for Mountain and 2 for Volcano.
    /// </summary>
    public Sprite[] Mode_images_Sprite;

    private void OnEnable()
    {

        print("total stars------- > " + PlayerPrefs.GetInt("Total_Star", 0));


        // The first level of each mode is unlocked on every enable, so its button opens even on a
        // fresh install.
        PlayerPrefs.SetInt("LockLevelID0", 0);
        PlayerPrefs.SetInt("Mode_2_LockLevelID0", 0);
        PlayerPrefs.SetInt("Mode_3_LockLevelID0", 0);
        // A missing key defaults to Desert. An unrecognized value changes neither the image nor
        // which container is active.
        if (PlayerPrefs.GetString("GameMode", "Desert") == "Desert")
        {

            Mode_image.GetComponent<UnityEngine.UI.Image>().sprite = Mode_images_Sprite[0];
            Levels.SetActive(true);
            Levels_mode_2.SetActive(false);
            Levels_mode_3.SetActive(false);

        }
        else if (PlayerPrefs.GetString("GameMode", "Desert") == "Mountain")
        {

            Mode_image.GetComponent<UnityEngine.UI.Image>().sprite = Mode_images_Sprite[1];
            Levels_mode_2.SetActive(true);
            Levels.SetActive(false);
            Levels_mode_3.SetActive(false);

        }
        else if (PlayerPrefs.GetString("GameMode", "Desert") == "Volcano")
        {

            Mode_image.GetComponent<UnityEngine.UI.Image>().sprite = Mode_images_Sprite[2];
            Levels_mode_3.SetActive(true);
            Levels.SetActive(false);
            Levels_mode_2.SetActive(false);
        }






        // Each button uses child 2 as its lock overlay, and child 1 holds four star objects. Child
        // 2 shows for 1 star, child 1 for 2, child 0 for 3, and child 3 when unlock-all is owned
        // but no stars are recorded. For example, LevelStr4 = 2 leaves only child 1 visible under
        // button 4's star holder.
        for (int i = 0; i < 10; i++)
        {
            // Lock keys default to 1 when missing, so only levels explicitly set to 0 are
            // brightened and lose their overlay.
            if (PlayerPrefs.GetInt("LockLevelID" + i, 1) == 0)
            {
                Levels.transform.GetChild(i).GetComponent<UnityEngine.UI.Image>().color = new Color(255, 255, 255, 255);
                Levels.transform.GetChild(i).GetChild(2).gameObject.SetActive(false);
            }
            // Star values other than 1 to 3 leave the star children as they are.
            if (PlayerPrefs.GetInt("LevelStr" + i, 0) != 0)
            {
                if (PlayerPrefs.GetInt("LevelStr" + i) == 1)
                {
                    Levels.transform.GetChild(i).GetChild(1).GetChild(3).gameObject.SetActive(false);
                    Levels.transform.GetChild(i).GetChild(1).GetChild(2).gameObject.SetActive(true);
                    Levels.transform.GetChild(i).GetChild(1).GetChild(1).gameObject.SetActive(false);
                    Levels.transform.GetChild(i).GetChild(1).GetChild(0).gameObject.SetActive(false);

                }
                else if (PlayerPrefs.GetInt("LevelStr" + i) == 2)
                {
                    Levels.transform.GetChild(i).GetChild(1).GetChild(3).gameObject.SetActive(false);
                    Levels.transform.GetChild(i).GetChild(1).GetChild(2).gameObject.SetActive(false);
                    Levels.transform.GetChild(i).GetChild(1).GetChild(1).gameObject.SetActive(true);
                    Levels.transform.GetChild(i).GetChild(1).GetChild(0).gameObject.SetActive(false);

                }
                else if (PlayerPrefs.GetInt("LevelStr" + i) == 3)
                {
                    Levels.transform.GetChild(i).GetChild(1).GetChild(3).gameObject.SetActive(false);
                    Levels.transform.GetChild(i).GetChild(1).GetChild(2).gameObject.SetActive(false);
                    Levels.transform.GetChild(i).GetChild(1).GetChild(1).gameObject.SetActive(false);
                    Levels.transform.GetChild(i).GetChild(1).GetChild(0).gameObject.SetActive(true);

                }
            }
            else if (PlayerPrefs.GetInt("UnlockAllLevels", 0) == 1)
            {
                Levels.transform.GetChild(i).GetChild(1).GetChild(3).gameObject.SetActive(true);
                Levels.transform.GetChild(i).GetChild(1).GetChild(2).gameObject.SetActive(false);
                Levels.transform.GetChild(i).GetChild(1).GetChild(1).gameObject.SetActive(false);
                Levels.transform.GetChild(i).GetChild(1).GetChild(0).gameObject.SetActive(false);
            }
        }




        // The same rules apply here, using keys prefixed Mode_2_ and the Mountain container.
        for (int i = 0; i < 10; i++)
        {
            if (PlayerPrefs.GetInt("Mode_2_LockLevelID" + i, 1) == 0)
            {
                Levels_mode_2.transform.GetChild(i).GetComponent<UnityEngine.UI.Image>().color = new Color(255, 255, 255, 255);
                Levels_mode_2.transform.GetChild(i).GetChild(2).gameObject.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Mode_2_LevelStr" + i, 0) != 0)
            {
                if (PlayerPrefs.GetInt("Mode_2_LevelStr" + i) == 1)
                {
                    Levels_mode_2.transform.GetChild(i).GetChild(1).GetChild(3).gameObject.SetActive(false);
                    Levels_mode_2.transform.GetChild(i).GetChild(1).GetChild(2).gameObject.SetActive(true);
                    Levels_mode_2.transform.GetChild(i).GetChild(1).GetChild(1).gameObject.SetActive(false);
                    Levels_mode_2.transform.GetChild(i).GetChild(1).GetChild(0).gameObject.SetActive(false);

                }
                else if (PlayerPrefs.GetInt("Mode_2_LevelStr" + i) == 2)
                {
                    Levels_mode_2.transform.GetChild(i).GetChild(1).GetChild(3).gameObject.SetActive(false);
                    Levels_mode_2.transform.GetChild(i).GetChild(1).GetChild(2).gameObject.SetActive(false);
                    Levels_mode_2.transform.GetChild(i).GetChild(1).GetChild(1).gameObject.SetActive(true);
                    Levels_mode_2.transform.GetChild(i).GetChild(1).GetChild(0).gameObject.SetActive(false);
                }
                else if (PlayerPrefs.GetInt("Mode_2_LevelStr" + i) == 3)
                {
                    Levels_mode_2.transform.GetChild(i).GetChild(1).GetChild(3).gameObject.SetActive(false);
                    Levels_mode_2.transform.GetChild(i).GetChild(1).GetChild(2).gameObject.SetActive(false);
                    Levels_mode_2.transform.GetChild(i).GetChild(1).GetChild(1).gameObject.SetActive(false);
                    Levels_mode_2.transform.GetChild(i).GetChild(1).GetChild(0).gameObject.SetActive(true);

                }
            }
            else if (PlayerPrefs.GetInt("UnlockAllLevels", 0) == 1)
            {
                Levels_mode_2.transform.GetChild(i).GetChild(1).GetChild(3).gameObject.SetActive(true);
                Levels_mode_2.transform.GetChild(i).GetChild(1).GetChild(2).gameObject.SetActive(false);
                Levels_mode_2.transform.GetChild(i).GetChild(1).GetChild(1).gameObject.SetActive(false);
                Levels_mode_2.transform.GetChild(i).GetChild(1).GetChild(0).gameObject.SetActive(false);
            }
        }


        // The same rules apply here, using Mode_3_ keys and the Volcano container. All three loops
        // run whatever the current mode, so hidden containers are already up to date when the
        // player switches.
        for (int i = 0; i < 10; i++)
        {
            if (PlayerPrefs.GetInt("Mode_3_LockLevelID" + i, 1) == 0)
            {
                Levels_mode_3.transform.GetChild(i).GetComponent<UnityEngine.UI.Image>().color = new Color(255, 255, 255, 255);
                Levels_mode_3.transform.GetChild(i).GetChild(2).gameObject.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Mode_3_LevelStr" + i, 0) != 0)
            {
                if (PlayerPrefs.GetInt("Mode_3_LevelStr" + i) == 1)
                {
                    Levels_mode_3.transform.GetChild(i).GetChild(1).GetChild(3).gameObject.SetActive(false);
                    Levels_mode_3.transform.GetChild(i).GetChild(1).GetChild(2).gameObject.SetActive(true);
                    Levels_mode_3.transform.GetChild(i).GetChild(1).GetChild(1).gameObject.SetActive(false);
                    Levels_mode_3.transform.GetChild(i).GetChild(1).GetChild(0).gameObject.SetActive(false);

                }
                else if (PlayerPrefs.GetInt("Mode_3_LevelStr" + i) == 2)
                {
                    Levels_mode_3.transform.GetChild(i).GetChild(1).GetChild(3).gameObject.SetActive(false);
                    Levels_mode_3.transform.GetChild(i).GetChild(1).GetChild(2).gameObject.SetActive(false);
                    Levels_mode_3.transform.GetChild(i).GetChild(1).GetChild(1).gameObject.SetActive(true);
                    Levels_mode_3.transform.GetChild(i).GetChild(1).GetChild(0).gameObject.SetActive(false);

                }
                else if (PlayerPrefs.GetInt("Mode_3_LevelStr" + i) == 3)
                {
                    Levels_mode_3.transform.GetChild(i).GetChild(1).GetChild(3).gameObject.SetActive(false);
                    Levels_mode_3.transform.GetChild(i).GetChild(1).GetChild(2).gameObject.SetActive(false);
                    Levels_mode_3.transform.GetChild(i).GetChild(1).GetChild(1).gameObject.SetActive(false);
                    Levels_mode_3.transform.GetChild(i).GetChild(1).GetChild(0).gameObject.SetActive(true);

                }
            }
            else if (PlayerPrefs.GetInt("UnlockAllLevels", 0) == 1)
            {
                Levels_mode_3.transform.GetChild(i).GetChild(1).GetChild(3).gameObject.SetActive(true);
                Levels_mode_3.transform.GetChild(i).GetChild(1).GetChild(2).gameObject.SetActive(false);
                Levels_mode_3.transform.GetChild(i).GetChild(1).GetChild(1).gameObject.SetActive(false);
                Levels_mode_3.transform.GetChild(i).GetChild(1).GetChild(0).gameObject.SetActive(false);

            }
        }
    }
    /// <summary>
    /// Takes a mode name and saves it as GameMode, so the next OnEnable restores the same mode. Any
    /// other string is ignored and nothing is saved. Button states are not refreshed here, because
    /// OnEnable already set them for every mode.
    /// </summary>
    public void SelectLevelMode(string mode)
    {
        print("moder------- > " + mode);
        if (mode == "Desert")
        {
            PlayerPrefs.SetString("GameMode", "Desert");
            Mode_image.GetComponent<UnityEngine.UI.Image>().sprite = Mode_images_Sprite[0];
            Levels.SetActive(true);
            Levels_mode_2.SetActive(false);
            Levels_mode_3.SetActive(false);

        }
        else if (mode == "Mountain")
        {
            PlayerPrefs.SetString("GameMode", "Mountain");
            Mode_image.GetComponent<UnityEngine.UI.Image>().sprite = Mode_images_Sprite[1];
            Levels_mode_2.SetActive(true);
            Levels.SetActive(false);
            Levels_mode_3.SetActive(false);

        }
        else if (mode == "Volcano")
        {
            PlayerPrefs.SetString("GameMode", "Volcano");
            Mode_image.GetComponent<UnityEngine.UI.Image>().sprite = Mode_images_Sprite[2];
            Levels_mode_3.SetActive(true);
            Levels.SetActive(false);
            Levels_mode_2.SetActive(false);

        }
    }



    // Update is called once per frame
    void Update()
    {

    }
}
