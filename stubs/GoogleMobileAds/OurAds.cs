// Stand-in for the Google Mobile Ads rewarded-video manager: no network; a video is loaded at start and after each one shown, and a shown one is reported watched to the end.
using System.Collections;
using UnityEngine;

public class OurAds : MonoBehaviour
{
    public bool GoogleVideoAdAvailable;

    void Start()
    {
        RequestRewardBasedVideo();
    }

    private void RequestRewardBasedVideo()
    {
        GoogleVideoAdAvailable = true;
    }

    // The video is spent at once; its end is reported on the next frame, then the next video is loaded.
    public void ShowRewardBasedVideo()
    {
        if (!GoogleVideoAdAvailable)
        {
            return;
        }
        GoogleVideoAdAvailable = false;
        Debug.Log("[ads] Google video watched");
        StartCoroutine(ReportWatched());
    }

    private IEnumerator ReportWatched()
    {
        yield return null;
        GameObject.Find("MainLoop").SendMessage("DieVideoSuccuess");
        RequestRewardBasedVideo();
    }
}
