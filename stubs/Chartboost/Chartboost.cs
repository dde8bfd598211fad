// Stand-in for the Chartboost SDK: rewarded videos with no network; a cached video is there at once and is watched to the end, reported on the next frame.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
    public static class Chartboost
    {
        private static bool created;
        private static bool autoCacheAds;
        private static bool pauseClickForConfirmation;
        private static readonly HashSet<CBLocation> cachedRewardedVideos = new HashSet<CBLocation>();

        public static event Action<bool> didInitialize;
        public static event Action<CBLocation, CBImpressionError> didFailToLoadRewardedVideo;
        public static event Action<CBLocation> didCloseRewardedVideo;
        public static event Action<CBLocation> didCacheRewardedVideo;
        public static event Action<CBLocation, int> didCompleteRewardedVideo;
        public static event Action<CBLocation> willDisplayVideo;

        // A stand-in video is never clicked nor left before its end, so these are never raised.
        public static event Action<CBLocation, CBClickError> didFailToRecordClick;
        public static event Action<CBLocation> didDismissRewardedVideo;
        public static event Action<CBLocation> didClickRewardedVideo;
        public static event Action didPauseClickForConfirmation;

        // A new start of the program: nothing set up, cached or listened to.
        public static void Reset()
        {
            created = false;
            cachedRewardedVideos.Clear();
            didInitialize = null;
            didFailToLoadRewardedVideo = null;
            didCloseRewardedVideo = null;
            didCacheRewardedVideo = null;
            didCompleteRewardedVideo = null;
            willDisplayVideo = null;
            didFailToRecordClick = null;
            didDismissRewardedVideo = null;
            didClickRewardedVideo = null;
            didPauseClickForConfirmation = null;
        }

        public static void CreateWithAppId(string appId, string appSignature)
        {
            Console.WriteLine("[ads] Chartboost set up: " + appId + " " + appSignature);
            created = !string.IsNullOrEmpty(appId) && !string.IsNullOrEmpty(appSignature);
            if (didInitialize != null)
            {
                didInitialize(created);
            }
        }

        public static void setAutoCacheAds(bool autoCache)
        {
            autoCacheAds = autoCache;
        }

        public static void setShouldPauseClickForConfirmation(bool shouldPause)
        {
            pauseClickForConfirmation = shouldPause;
        }

        public static void cacheRewardedVideo(CBLocation location)
        {
            if (!created)
            {
                if (didFailToLoadRewardedVideo != null)
                {
                    didFailToLoadRewardedVideo(location, CBImpressionError.NotInitialized);
                }
                return;
            }
            cachedRewardedVideos.Add(location);
            if (didCacheRewardedVideo != null)
            {
                didCacheRewardedVideo(location);
            }
        }

        public static bool hasRewardedVideo(CBLocation location)
        {
            return created && cachedRewardedVideos.Contains(location);
        }

        // A shown video is played to the end (no click) and closed; as a real network does, it
        // reports after the video (on the next frame); with auto-cache on the next one is cached.
        public static void showRewardedVideo(CBLocation location)
        {
            if (!hasRewardedVideo(location))
            {
                if (didFailToLoadRewardedVideo != null)
                {
                    didFailToLoadRewardedVideo(location, CBImpressionError.NoAdFound);
                }
                return;
            }
            cachedRewardedVideos.Remove(location);
            Console.WriteLine("[ads] Chartboost video watched at " + location);
            if (willDisplayVideo != null)
            {
                willDisplayVideo(location);
            }
            VideoPlayer video = new GameObject("Chartboost video").AddComponent<VideoPlayer>();
            video.StartCoroutine(video.Watched(location));
        }

        // The object a shown video plays on; it is gone once the video is reported.
        private class VideoPlayer : MonoBehaviour
        {
            public IEnumerator Watched(CBLocation location)
            {
                yield return null;
                Destroy(gameObject);
                if (didCompleteRewardedVideo != null)
                {
                    didCompleteRewardedVideo(location, 1);
                }
                if (didCloseRewardedVideo != null)
                {
                    didCloseRewardedVideo(location);
                }
                if (autoCacheAds)
                {
                    cacheRewardedVideo(location);
                }
            }
        }
    }
}
