/*
 * Checks the splash scene: its timed switch to the garage, downloads from a local HttpListener,
 * the rescheduling of reminders, and its buttons.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Assets.SimpleAndroidNotifications;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class SplashTests : GameTest
{
    [Fact]
    public void SplashStartsAdRefreshClearsGiftAndLoadsTheGarageAfterFourSeconds()
    {
        // Gift is set to 1 before loading, so its later value of 0 shows that the scene cleared
        // it.
        Load(Scenes.Splash, () => PlayerPrefs.SetInt("Gift", 1));
        Assert.Contains("GreedyGame: event refresh started", Output);
        Assert.Equal("Splash", PlayerPrefs.GetString("scene_name"));
        // Waits of 3.9 and then 4.1 seconds in total bracket the four-second switch to the garage.
        Do("wait 3.9");
        Assert.Equal(0, Pref("Gift"));
        Assert.Equal(Scenes.Splash, SceneManager.GetActiveScene().name);
        Do("wait 0.2");
        Assert.Equal(Scenes.Garage, SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void DownloadFileSavesAServedFileAndLogsProgress()
    {
        var listener = new HttpListener();
        // The port is derived from the process id and falls in 20000 to 39999; for example, pid
        // 12345 gives 32345.
        int port = 20000 + Environment.ProcessId % 20000;
        listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        listener.Start();
        // The server thread calls GetContext once, so it serves exactly one request with 200000
        // zero bytes.
        var server = new Thread(() =>
        {
            var context = listener.GetContext();
            byte[] body = new byte[200000];
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body);
            context.Response.Close();
        });
        server.Start();
        Load(Scenes.Splash);
        Do("wait 0.1");
        string path = Path.Combine(DataPath, "file.bin");
        Do($"click Splash DownloadFile 127.0.0.1:{port}/file.bin {path}");
        // Polls every 50 ms for at most 100 rounds, which is about five seconds.
        for (int i = 0; i < 100 && !Output.Contains("Download completed!"); i++) Thread.Sleep(50);
        listener.Stop();
        Assert.Contains("Download completed!", Output);
        Assert.Contains("labelPerc.Text------- > 100%", Output);
        Assert.Equal(200000, new FileInfo(path).Length);
        // The listener has already been stopped, so this request cannot be served and must fail.
        Do($"click Splash DownloadFile http://127.0.0.1:{port}/missing {path}.missing");
        for (int i = 0; i < 100 && !Output.Contains("Download failed: "); i++) Thread.Sleep(50);
        Assert.Contains("Download failed: ", Output);
        // Two pieces mean "Download completed!" appears exactly once, so the failed download did
        // not also report completion.
        Assert.Equal(2, Output.Split("Download completed!").Length);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void RemindersAreCancelledThenOneHundredScheduledOneAFrameThreeDaysApart()
    {
        // An earlier reminder is scheduled so the test can prove that loading the scene cancels
        // it.
        NotificationManager.SendWithAppIcon(TimeSpan.FromDays(1), "old", "old", Color.white, NotificationIcon.Bell);
        Load(Scenes.Splash);
        Assert.DoesNotContain(NotificationManager.Scheduled, n => n.Title == "old");
        Do("wait 1");
        // Reminders are added over several frames: 51 exist after one second and all 100 after 2.5
        // seconds.
        Assert.Equal(51, NotificationManager.Scheduled.Count);
        Do("wait 1.5");
        Assert.Equal(100, NotificationManager.Scheduled.Count);
        Assert.Equal(3, NotificationManager.Scheduled[0].Delay.TotalDays);
        // The first reminder is 3 days out and the last is 300, so reminder n is set 3n days
        // ahead.
        Assert.Equal(300, NotificationManager.Scheduled.Last().Delay.TotalDays);
        Assert.Contains(Application.productName, NotificationManager.Scheduled[0].Message);
    }

    [Fact]
    public void SplashButtonsHideAnObjectAndQuit()
    {
        Load(Scenes.Splash);
        Do("click Splash setFalse Logo");
        Assert.False(Obj("Logo").activeSelf);
        Do("click Splash exitGame");
        Assert.True(Application.quitRequested);
    }
}
