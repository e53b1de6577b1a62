/*
 * Checks how the garage scene shows cached promotions. Fake image files are written to the data
 * path, and PlayerPrefs hold the promotion count and each link. Each cached file gets its own
 * pixel width, so reading a texture's width tells which file was loaded. After buttons are
 * clicked, the tests check the shown widths, the logged URLs and the stored index.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PromotionTests : GameTest
{
    /// <summary>A PNG's signature and header, WIDTH pixels wide, as a cached promotion image.</summary>
    void Cache(string file, int width)
    {
        // The fixed bytes are the 8-byte signature, the IHDR chunk length and the chunk tag. The
        // width field is big-endian at bytes 16 to 19, and only its low byte is set, so widths
        // must be below 256. The height is likewise set to 1.
        var png = new byte[33];
        new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R' }.CopyTo(png, 0);
        png[19] = (byte)width;
        png[23] = 1;
        File.WriteAllBytes(Path.Combine(DataPath, file), png);
    }

    void Garage(int promotions)
    {
        // The promotion prefs are set in the setup callback of Load, so they exist when the garage
        // scene reads them.
        Load(Scenes.Garage, () =>
        {
            PlayerPrefs.SetInt("totalcount", promotions);
            for (int i = 0; i < promotions; i++) PlayerPrefs.SetString("Applink" + i, "https://example.com/app" + i);
        });
        Do("wait 0.1");
    }

    /// <summary>
    /// Returns the width of the texture behind the named object's Image sprite, which maps back to
    /// the cached file that supplied it.
    /// </summary>
    static int Shown(string image) => Obj(image).GetComponent<Image>().sprite.texture.width;

    [Fact]
    public void CachedPromotionsAreShownAndOpenTheirLinks()
    {
        Cache("texture0", 10);
        Cache("texture1", 11);
        Cache("icon_texture0", 20);
        Cache("landscape_texture0", 30);
        Garage(2);
        Do("click OfflineAds ShowOfflineAds AppIcon");
        Assert.Equal(10, Shown("AppIcon"));
        // After texture0 is shown, the stored App_ID has moved on to the next index, 1.
        Assert.Equal(1, Pref("App_ID"));
        Do("click OfflineAds ClickonDownloadButton");
        Assert.Contains("Application.OpenURL: https://example.com/app0", Output);
        Do("click Homemanager clickOnPlay");
        Assert.True(Obj("OfflineAd").activeSelf);
        Assert.Equal(20, Shown("AppIcon"));
        Assert.Equal(30, Shown("Banner"));
        Do("click Homemanager Click_on_play_now");
        Assert.Contains("Application.OpenURL: https://example.com/app0", Output);
        // With the count set to zero there are no promotions, so play-now falls back to a fixed
        // store link.
        PlayerPrefs.SetInt("totalcount", 0);
        Do("click Homemanager Click_on_play_now");
        Assert.Contains("Application.OpenURL: https://play.google.com/store/apps/details?id=com.example.promotedapp", Output);
    }

    [Fact]
    public void PromotionsRotateThroughAllCachedOnesAndWrapAtTheirCount()
    {
        for (int i = 0; i < 5; i++) Cache("texture" + i, 10 + i);
        Garage(5);
        for (int i = 0; i < 6; i++)
        {
            Do("click OfflineAds ShowOfflineAds AppIcon");
            // The sixth click, i = 5, expects width 10 + 5 % 5 = 10, so texture0 is shown again
            // after the last one.
            Assert.Equal(10 + i % 5, Shown("AppIcon"));
        }
    }

    [Fact]
    public void APromotionWithAMissingPictureIsPassedOver()
    {
        for (int i = 0; i < 3; i++) Cache("icon_texture" + i, 20 + i);
        Cache("landscape_texture0", 30);
        Cache("landscape_texture2", 32);
        Garage(3);
        // Promotion 1 has no landscape_texture1, so it is skipped and the order 0, 2, 0 gives icon
        // widths 20, 22, 20. Each banner width is the icon width plus 10, so icon and banner come
        // from the same index.
        foreach (int expected in new[] { 20, 22, 20 })
        {
            Do("click Homemanager clickOnPlay");
            Assert.Equal(expected, Shown("AppIcon"));
            Assert.Equal(expected + 10, Shown("Banner"));
        }
    }
}
