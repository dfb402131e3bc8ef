/*
 * Shows and hides banners on Android by calling static methods of a Java ad class, passing the
 * current Unity activity captured once in the constructor.
 */
using SDK.Common;
using UnityEngine;


namespace SDK.Android
{
    internal class AndroidBannerAdClient : BannerAdClient
    {
        private AndroidJavaObject activity;
        private AndroidJavaClass ads;
        public AndroidBannerAdClient()
        {

            AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            activity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");


            ads = new AndroidJavaClass("a.a.AdConfig");
        }

        void BannerAdClient.showBanner(int position)
        {
            // The position is passed to Java unchanged.
            ads.CallStatic("showBanner", activity, position);
        }
        void BannerAdClient.hideBanner()
        {
            ads.CallStatic("hideBanner", activity);
        }
    }
}
