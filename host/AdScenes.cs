// The ad networks' part of the start: each boot is a new start of the program, so the ad SDK
// stand-ins (static, as the SDKs are) forget the managers, videos and banners of the last one.
using ChartboostSDK;
using CI.WSANative.Advertising;

public static partial class Scenes
{
    static void ResetAdNetworks()
    {
        Chartboost.Reset();
        WSANativeInterstitialAd.Reset();
        WSANativeBannerAd.Reset();
    }
}
