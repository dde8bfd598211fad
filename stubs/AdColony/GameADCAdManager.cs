// Stand-in for the AdColony video manager: no network; a requested video is ready at once and, once played, is reported watched to the end.
using System.Collections;
using UnityEngine;

public class GameADCAdManager : MonoBehaviour
{
    public bool VideoAvailable;

    public void RequestAd()
    {
        VideoAvailable = true;
    }

    // The video is spent at once; its end is reported on the next frame, after the caller's own screen changes.
    public void PlayDieVideoAd()
    {
        if (!VideoAvailable)
        {
            return;
        }
        VideoAvailable = false;
        Debug.Log("[ads] AdColony video watched");
        StartCoroutine(ReportWatched());
    }

    private IEnumerator ReportWatched()
    {
        yield return null;
        GameObject.Find("MainLoop").SendMessage("DieVideoSuccuess");
    }
}
