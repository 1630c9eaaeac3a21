/*
 * Shows a rewarded ad with the Unity Ads API and pays a fixed 20 money when it finishes. Awake
 * initializes Ads with test mode on. ShowRewardedAd sets show and hides the offer. show goes back
 * to false only on a finished result, and while it is true CameraControl does not offer SeeAds1.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GoAds : MonoBehaviour
{
    public GameObject seeads;
    public static bool show = false;
    string gameID = "YOUR_GAME_ID";
    private void Awake()
    {
        Advertisement.Initialize(gameID, true);
    }
    public void ShowRewardedAd()
    {
        show = true;
        seeads.SetActive(false);
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions
            {
                resultCallback = HandleShowResult
            };

            Advertisement.Show("rewardedVideo", options);
        }
    }

    void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                show = false;
                CameraControl.Money += 20;
                // Stores the current stamp so CameraControl restarts its cooldown from this ad.
                // CameraControl's Update keeps running after the round ends, so it saves the added
                // Money.
                PlayerPrefs.SetInt("LastAdstime", CameraControl.adstime);
                PlayerPrefs.Save();
                seeads.SetActive(false);
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }
}
