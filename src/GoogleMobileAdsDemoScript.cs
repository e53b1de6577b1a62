/*
 * Joins the Garage to the Google Mobile Ads SDK. Awake requests an interstitial and a rewarded video.
 * The interstitial is shown only while ads are not removed (PlayerPrefs Ads 0); when it closes a new
 * one is requested, and when thankyouflag is set Homemanager's thank-you panel and quit follow. A
 * watched rewarded video adds 500 coins to TotalCoins, and the next video is requested.
 */
using System;
using UnityEngine;
using GoogleMobileAds.Api;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    public static GoogleMobileAdsDemoScript instance { get; set; }

    public string interstitialAdUnitId = "interstitial";
    public string rewardedAdUnitId = "rewarded";
    public InterstitialAd interstitial;
    public RewardBasedVideoAd rewardBasedVideo;
    [HideInInspector]
    public bool RewardedAds_flag;
    [HideInInspector]
    public bool thankyouflag;

    void Awake()
    {
        instance = this;
        rewardBasedVideo = RewardBasedVideoAd.Instance;
        rewardBasedVideo.OnAdLoaded += HandleRewardBasedVideoLoaded;
        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
        rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
        RequestInterstitial();
        RequestRewardBasedVideo();
    }

    // The video ad is shared by every Garage load, so a destroyed script lets go of its events.
    void OnDestroy()
    {
        RewardBasedVideoAd.Instance.OnAdLoaded -= HandleRewardBasedVideoLoaded;
        RewardBasedVideoAd.Instance.OnAdRewarded -= HandleRewardBasedVideoRewarded;
        RewardBasedVideoAd.Instance.OnAdClosed -= HandleRewardBasedVideoClosed;
    }

    void RequestInterstitial()
    {
        if (interstitial != null)
        {
            interstitial.Destroy();
        }
        interstitial = new InterstitialAd(interstitialAdUnitId);
        interstitial.OnAdClosed += HandleInterstitialClosed;
        interstitial.LoadAd(new AdRequest.Builder().Build());
    }

    public void RequestRewardBasedVideo()
    {
        rewardBasedVideo.LoadAd(new AdRequest.Builder().Build(), rewardedAdUnitId);
    }

    public void ShowInterstitial()
    {
        if (interstitial.IsLoaded() && PlayerPrefs.GetInt("Ads", 0) == 0)
        {
            interstitial.Show();
        }
    }

    public void ShowRewardBasedVideo(int index)
    {
        if (rewardBasedVideo.IsLoaded())
        {
            RewardedAds_flag = false;
            rewardBasedVideo.Show();
        }
    }

    void HandleInterstitialClosed(object sender, EventArgs args)
    {
        RequestInterstitial();
        if (thankyouflag)
        {
            Homemanager.instance.StartCoroutine(Homemanager.instance.Show_interAd_in_thankyoupanel());
        }
    }

    void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
        RewardedAds_flag = true;
    }

    void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 500);
        Homemanager.instance.totalCoin.text = PlayerPrefs.GetInt("TotalCoins").ToString();
    }

    void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        RequestRewardBasedVideo();
    }
}
