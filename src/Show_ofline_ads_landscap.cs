/*
 * Shows locally cached promotional images in rotation on UI Images and opens the matching store
 * link on tap, and also has helpers that append coordinate rows to a text file. The display
 * methods share the counters nextindex and missedcount and the PlayerPrefs keys totalcount, App_ID
 * and Applink plus an index. nextindex walks through image files in persistentDataPath named with
 * a numeric suffix, and missedcount counts consecutive missing files. currentindex remembers the
 * last image shown so ClickonDownloadButton can open its link, which means a display call must
 * come before a tap for the link to match the image.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public class Show_ofline_ads_landscap : MonoBehaviour
{
    /// <summary>
    /// Suffix of the image last shown; it is set only after a successful load and is read by
    /// ClickonDownloadButton.
    /// </summary>
    private int currentindex = 0;
    /// <summary>
    /// Assigned in Start, so it refers to the last component whose Start ran and is null before any
    /// has run.
    /// </summary>
    public static Show_ofline_ads_landscap instance;

    void Start()
    {
        instance = this;
    }
    void Update()
    {

    }

    /// <summary>
    /// nextindex is the next file suffix to try and wraps at totalcount; missedcount counts
    /// consecutive missing files within one recursive call chain and ends the search at 3.
    /// </summary>
    int nextindex = 0, missedcount = 0;

    /// <summary>
    /// Grows with every SaveMap or SaveMap1 call and is never cleared, so each write puts every row
    /// collected so far into the file.
    /// </summary>
    string saveString = string.Empty;

    /// <summary>
    /// Appends nine values as one space-separated row; unlike SaveMap, it writes the file on every
    /// platform, on a phone (whose StreamingAssets folder is read-only) under persistentDataPath.
    /// </summary>
    public void SaveMap1(float x, float y, float z, float a, float b, float c, float p, float q, float r)
    {
        saveString += x + " " + y + " " + z + " " + a + " " + b + " " + c + " " + p + " " + q + " " + r;
        saveString += "\r\n";
        string path = (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer ? Application.persistentDataPath : Application.streamingAssetsPath) + "/" + "123.txt";

        // StreamWriter on a path truncates the existing file, which is why the whole accumulated
        // string is written each time.
        StreamWriter filex = new StreamWriter(path);
        filex.Write(saveString);
        filex.Close();
    }
    /// <summary>
    /// For example, SaveMap(1, 2, 3) appends the row "1 2 3" followed by CRLF; the file is written
    /// only in the macOS or Windows editor, though the row is still kept in memory on other
    /// platforms.
    /// </summary>
    public void SaveMap(float x, float y, float z)
    {
        saveString += x + " " + y + " " + z;
        saveString += "\r\n";
        if (Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.WindowsEditor)
        {
            string path = Application.streamingAssetsPath + "/" + "123.txt";
            StreamWriter filex = new StreamWriter(path);
            filex.Write(saveString);
            filex.Close();
        }
    }
    /// <summary>
    /// Loads the file texture plus nextindex into image and advances nextindex. A missing file
    /// advances nextindex and missedcount and retries recursively, and after three consecutive
    /// misses the call returns with the image unchanged. Example with totalcount 3: nextindex = 2
    /// loads texture2, then nextindex becomes 3, wraps to 0, and App_ID is stored as 0.
    /// </summary>
    public void ShowOfflineAds(Image image)
    {
        print("i-----------------------ii-?   >>>   " + nextindex);
        // nextindex wraps at totalcount, also when fewer promotions are cached than before.
        if (nextindex >= PlayerPrefs.GetInt("totalcount", 0))
        {
            nextindex = 0;
        }
        print("App_ID----------------------------------?      " + PlayerPrefs.GetInt("App_ID", 0));
        print("totalcount----------------------------------?      " + PlayerPrefs.GetInt("totalcount", 0));
        // With no cached promotions nothing is shown and no counter changes.
        if (PlayerPrefs.GetInt("totalcount", 0) == 0)
        {
            return;
        }
        // LoadImage later replaces this 1x1 placeholder size with the decoded image's size.
        Texture2D texture = new Texture2D(1, 1);
        print(" File.Exists-----------------------------?      " + File.Exists(Application.persistentDataPath + "/" + "texture" + nextindex));
        if (!File.Exists(Application.persistentDataPath + "/" + "texture" + nextindex))
        {
            nextindex++;
            missedcount++;
            if (nextindex == PlayerPrefs.GetInt("totalcount", 0))
            {
                nextindex = 0;
            }
            if (missedcount == 3)
            {
                missedcount = 0;
                return;
            }
            ShowOfflineAds(image);
        }
        else
        {
            missedcount = 0;
            if (File.Exists(Application.persistentDataPath + "/" + "texture" + nextindex))
            {
                texture.LoadImage(File.ReadAllBytes(Application.persistentDataPath + "/" + "texture" + nextindex));
                // Pivot (0, 0) is the sprite's bottom-left corner.
                Sprite newsprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0, 0));
                image.sprite = newsprite;
                image.gameObject.SetActive(true);
                currentindex = nextindex;
                nextindex++;
                print("totalcount  ------------------  >     " + PlayerPrefs.GetInt("totalcount", 0));
                if (nextindex == PlayerPrefs.GetInt("totalcount", 0))
                {
                    nextindex = 0;
                }
                // Stores the next suffix to show, not the one just shown.
                PlayerPrefs.SetInt("App_ID", nextindex);
                print("App_ID----------set ------------------------?   >>>   " + PlayerPrefs.GetInt("App_ID", 0));
            }
            else
            {
                print("img not avail== = = = = -=     ");
                return;
            }
        }
    }
    /// <summary>
    /// Uses the same rotation, but loads an icon into image and a landscape picture into image1
    /// from icon_texture and landscape_texture files that share the suffix. A suffix with either
    /// file missing is passed over like a missing one.
    /// </summary>
    public void ShowOfflineAds1(Image image, Image image1)
    {
        print("i-----------------------ii-?   >>>   " + nextindex);
        if (nextindex >= PlayerPrefs.GetInt("totalcount", 0))
        {
            nextindex = 0;
        }
        print("App_ID----------------------------------?      " + PlayerPrefs.GetInt("App_ID", 0));
        print("totalcount----------------------------------?      " + PlayerPrefs.GetInt("totalcount", 0));
        if (PlayerPrefs.GetInt("totalcount", 0) == 0)
        {
            return;
        }
        Texture2D texture = new Texture2D(1, 1);
        Texture2D texture1 = new Texture2D(1, 1);
        print(" File.Exists-----------------------------?      " + File.Exists(Application.persistentDataPath + "/" + "landscape_texture" + nextindex));
        print(" File.Exists-----------------------------?      " + File.Exists(Application.persistentDataPath + "/" + "icon_texture" + nextindex));
        if (!File.Exists(Application.persistentDataPath + "/" + "landscape_texture" + nextindex) || !File.Exists(Application.persistentDataPath + "/" + "icon_texture" + nextindex))
        {
            nextindex++;
            missedcount++;
            print("count loop  of j ------------------  >     " + missedcount);
            if (nextindex == PlayerPrefs.GetInt("totalcount", 0))
            {
                nextindex = 0;
            }
            if (missedcount == 3)
            {
                missedcount = 0;
                return;
            }
            ShowOfflineAds1(image, image1);
        }
        else
        {
            missedcount = 0;
            if (File.Exists(Application.persistentDataPath + "/" + "landscape_texture" + nextindex) && File.Exists(Application.persistentDataPath + "/" + "icon_texture" + nextindex))
            {
                texture.LoadImage(File.ReadAllBytes(Application.persistentDataPath + "/" + "icon_texture" + nextindex));
                Sprite newsprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0, 0));
                image.sprite = newsprite;
                image.gameObject.SetActive(true);

                texture1.LoadImage(File.ReadAllBytes(Application.persistentDataPath + "/" + "landscape_texture" + nextindex));
                Sprite newsprite1 = Sprite.Create(texture1, new Rect(0, 0, texture1.width, texture1.height), new Vector2(0, 0));

                image1.sprite = newsprite1;
                image1.gameObject.SetActive(true);



                currentindex = nextindex;
                nextindex++;
                print("totalcount  ------------------  >     " + PlayerPrefs.GetInt("totalcount", 0));
                if (nextindex == PlayerPrefs.GetInt("totalcount", 0))
                {
                    nextindex = 0;
                }
                PlayerPrefs.SetInt("App_ID", nextindex);
            }
            else
            {
                print("img not avail== = = = = -=     ");
                return;
            }
        }
    }
    /// <summary>
    /// With no cached promotions it opens a fixed store page. Otherwise it opens the link saved
    /// under Applink plus currentindex, or the string 0 when that key is absent.
    /// </summary>
    public void ClickonDownloadButton()
    {
        if (PlayerPrefs.GetInt("totalcount", 0) == 0)
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promotedapp");
        }
        else
        {
            Application.OpenURL(PlayerPrefs.GetString("Applink" + currentindex.ToString(), "0"));
        }
    }
}
