// Stand-in for WSANative's interstitial (video) ads: no network; a requested ad of an initialised network is ready at once and is watched to the end, reported on the next frame.
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

namespace CI.WSANative.Advertising
{
    public enum WSAInterstitialAdType
    {
        Microsoft,
        Vungle
    }

    public static class WSANativeInterstitialAd
    {
        private static readonly HashSet<WSAInterstitialAdType> initialised = new HashSet<WSAInterstitialAdType>();
        private static readonly HashSet<WSAInterstitialAdType> ready = new HashSet<WSAInterstitialAdType>();

        public static event Action<WSAInterstitialAdType> AdReady;
        public static event Action<WSAInterstitialAdType> Completed;

        // A stand-in video is never left before its end, so this is never raised.
        public static event Action<WSAInterstitialAdType> Cancelled;

        // A new start of the program: nothing set up, ready or listened to.
        public static void Reset()
        {
            initialised.Clear();
            ready.Clear();
            AdReady = null;
            Completed = null;
            Cancelled = null;
        }

        public static void Initialise(WSAInterstitialAdType adType, string appId, string adUnitId)
        {
            // The plug-in only works on Windows; elsewhere nothing is set up.
            if (Application.platform != RuntimePlatform.WSAPlayerX64) return;
            Console.WriteLine("[ads] " + adType + " video set up: " + appId + " " + adUnitId);
            initialised.Add(adType);
        }

        // An ad network that was never initialised has nothing to request.
        public static void RequestAd(WSAInterstitialAdType adType)
        {
            if (!initialised.Contains(adType))
            {
                return;
            }
            ready.Add(adType);
            if (AdReady != null)
            {
                AdReady(adType);
            }
        }

        // Only a ready ad is shown; it plays to the end and is spent. As a real network does, it
        // reports after the video (on the next frame).
        public static void ShowAd(WSAInterstitialAdType adType)
        {
            if (!ready.Remove(adType))
            {
                return;
            }
            Console.WriteLine("[ads] " + adType + " video watched");
            VideoPlayer video = new GameObject(adType + " video").AddComponent<VideoPlayer>();
            video.StartCoroutine(video.Watched(adType));
        }

        // The object a shown video plays on; it is gone once the video is reported.
        private class VideoPlayer : MonoBehaviour
        {
            public IEnumerator Watched(WSAInterstitialAdType adType)
            {
                yield return null;
                Destroy(gameObject);
                if (Completed != null)
                {
                    Completed(adType);
                }
            }
        }
    }
}
