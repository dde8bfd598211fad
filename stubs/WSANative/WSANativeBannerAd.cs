// Stand-in for WSANative's banner ads: no network; a created banner of an initialised network is kept with its size, place and visibility.
using System;
using UnityEngine;
using System.Collections.Generic;

namespace CI.WSANative.Advertising
{
    public enum WSABannerAdType
    {
        Microsoft
    }

    public enum WSAAdVerticalPlacement
    {
        Top,
        Bottom
    }

    public enum WSAAdHorizontalPlacement
    {
        Centre
    }

    public static class WSANativeBannerAd
    {
        private class Banner
        {
            public int Width;
            public int Height;
            public WSAAdVerticalPlacement Vertical;
            public WSAAdHorizontalPlacement Horizontal;
            public bool Visible;
        }

        private static readonly HashSet<WSABannerAdType> initialised = new HashSet<WSABannerAdType>();
        private static readonly Dictionary<WSABannerAdType, Banner> banners = new Dictionary<WSABannerAdType, Banner>();

        // A new start of the program: no banner set up or made.
        public static void Reset()
        {
            initialised.Clear();
            banners.Clear();
        }

        public static void Initialise(WSABannerAdType adType, string appId, string adUnitId)
        {
            // The plug-in only works on Windows; elsewhere nothing is set up.
            if (Application.platform != RuntimePlatform.WSAPlayerX64) return;
            Console.WriteLine("[ads] " + adType + " banner set up: " + appId + " " + adUnitId);
            initialised.Add(adType);
        }

        public static void CreatAd(WSABannerAdType adType, int width, int height, WSAAdVerticalPlacement verticalPlacement, WSAAdHorizontalPlacement horizontalPlacement)
        {
            if (!initialised.Contains(adType))
            {
                return;
            }
            Banner banner = new Banner();
            banner.Width = width;
            banner.Height = height;
            banner.Vertical = verticalPlacement;
            banner.Horizontal = horizontalPlacement;
            banner.Visible = true;
            banners[adType] = banner;
            Console.WriteLine("[ads] " + adType + " banner " + width + "x" + height + " made at the " + verticalPlacement);
        }

        // Before any banner is created there is nothing to show or hide.
        public static void SetAdVisibility(WSABannerAdType adType, bool visible)
        {
            Banner banner;
            if (banners.TryGetValue(adType, out banner))
            {
                banner.Visible = visible;
                Console.WriteLine("[ads] " + adType + " banner " + (visible ? "shown" : "hidden"));
            }
        }

        public static void Destroy(WSABannerAdType adType)
        {
            banners.Remove(adType);
        }
    }
}
