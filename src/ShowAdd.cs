using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// The ads: the interstitial ("video") and the rewarded video ("rewardedVideo") behind the
/// second-chance dialog's video button.
/// </summary>
public class ShowAdd : MonoBehaviour
{
    public static ShowAdd Instance;
    public bool isSecondChanceGet;

    private void Awake()
    {
        Instance = this;
    }

    public static void showInterstitial()
    {
        if (Advertisement.IsReady("video"))
            Advertisement.Show("video");
    }

    public bool IsRewardedAdAvailable()
    {
        return Advertisement.IsReady("rewardedVideo");
    }

    public void videoBtn()
    {
        Advertisement.Show("rewardedVideo", new ShowOptions { resultCallback = handleShowResult });
    }

    // Only a finished video gives the second chance: the run goes on with its distance, points
    // and speed.
    void handleShowResult(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {
            isSecondChanceGet = true;
            gameplayScript.instance.isUserRewarded = true;
            gameplayScript.instance.restartBtn(1);
        }
    }
}
