/*
 * Starts GreedyGame event refresh as soon as the object wakes, records Splash as the current
 * scene, clears the Gift counter, and after a four-second wait loads the Garage scene. It also
 * holds a WebClient-based download helper, in which a shared Stopwatch started by DownloadFile
 * times the transfer for the progress log and is reset by the completion handler.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GreedyGame.Runtime;
using UnityEngine.UI;
using System;
using UnityEngine.SceneManagement;
using System.Net;
using System.ComponentModel;
using System.Diagnostics;
public class Splash : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start, so it stays null until this object's Start has run.
    /// </summary>
    public static Splash instance { get; set; }

    /// <summary>
    /// Kept in step with the PlayerPrefs key Gift; Start sets both to zero each time this scene
    /// starts.
    /// </summary>
    public static int Gift = 0;

    private string url;
    public GameObject nointernet;
    WebClient webClient;
    Stopwatch sw;

    void Awake()
    {
        // Awake runs before Start, so event refresh is already running during the splash wait.
        GreedyGameAgent.Instance.startEventRefresh();
        print("abcd");
        PlayerPrefs.SetString("scene_name", "Splash");
    }

    public GameObject download_loader, loader;
    int fileID;
    public Text text;
    IEnumerator Start()
    {
        instance = this;

        sw = new Stopwatch();
        url = "http://203.0.113.10/MountainJeepSimulator/mountain_jeep_simulator.php";

        PlayerPrefs.SetInt("Gift", 0);
        Gift = 0;

        // WaitForSeconds uses scaled time, so the four seconds pass only while Time.timeScale is
        // above zero.
        yield return new WaitForSeconds(4f);
        print(" scene switch----------------0----------- > >> ");
        // Loaded in single mode, so the Splash scene is replaced once Garage finishes loading.
        SceneManager.LoadSceneAsync("Garage");
        print(" scene switch-----------------11---------- > >> ");
    }

    void Update()
    {

    }

    public void exitGame()
    {
        Application.Quit();
    }
    public void setFalse(GameObject obj)
    {
        obj.SetActive(false);
    }
    public void click_on_retry()
    {
    }

    public void DownloadFile(string urlAddress, string location)
    {
        using (webClient = new WebClient())
        {
            webClient.DownloadFileCompleted += new AsyncCompletedEventHandler(Completed);

            webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(ProgressChanged);

            var url = urlAddress.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || urlAddress.StartsWith("https://", StringComparison.OrdinalIgnoreCase) ? new Uri(urlAddress) : new Uri("http://" + urlAddress);
            // The elapsed time measured from here is the divisor for the speed shown in
            // ProgressChanged.
            sw.Start();

            try
            {
                webClient.DownloadFileAsync(url, location);
            }
            catch (Exception) { }
        }
    }

    private void ProgressChanged(object sender, DownloadProgressChangedEventArgs e)
    {
        // Speed is bytes received over elapsed seconds, for example 512000 bytes after 2 s gives
        // 512000 / 1024 / 2 = 250.00 kb/s.
        print("labelSpeed.Text------- > " + string.Format("{0} kb/s", (e.BytesReceived / 1024d / sw.Elapsed.TotalSeconds).ToString("0.00")));
        print("progressBar.Value------- > " + e.ProgressPercentage);
        print("labelPerc.Text------- > " + e.ProgressPercentage.ToString() + "%");
        print("labelDownloaded.Textt------- > " + string.Format("{0} MB's / {1} MB's",
             (e.BytesReceived / 1024d / 1024d).ToString("0.00"),
             (e.TotalBytesToReceive / 1024d / 1024d).ToString("0.00")));
    }

    private void Completed(object sender, AsyncCompletedEventArgs e)
    {
        // Reset stops and zeroes the stopwatch, so the next download measures its speed from zero.
        sw.Reset();

        if (e.Cancelled)
        {
            print("Download has been canceled.");
        }
        else if (e.Error != null)
        {
            print("Download failed: " + e.Error.Message);
        }
        else
        {
            print("Download completed!");
        }
    }
}
