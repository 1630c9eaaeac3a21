/*
 * Works like GoAds, but the reward is RangeAds.rangem, the random amount shown on the offer. While
 * show is true, CameraControl does not activate SeeAds.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GoAds1 : MonoBehaviour {
    public GameObject seeads1;
    public static bool show = false;
    string gameID = "YOUR_GAME_ID";
    private void Awake()
    {
        Advertisement.Initialize(gameID, true);
    }

    public void ShowAd(){
        show = true;
        seeads1.SetActive(false);
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResultvideo };
            Advertisement.Show("rewardedVideo",options);
        }
    }

    public void HandleShowResultvideo(ShowResult res){
        switch (res)
        {
            case ShowResult.Finished:
                seeads1.SetActive(false);
                Debug.Log("The ad was successfully shown.");
                show = false;
                // Finished is the only case that pays and resets show; skipped or failed ads leave
                // show true.
                CameraControl.Money += RangeAds.rangem;
                PlayerPrefs.SetInt("LastAdstime",CameraControl.adstime);
                PlayerPrefs.Save();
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
