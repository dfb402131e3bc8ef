/*
 * Implements interstitial ad calls on Android. Each request is forwarded to a static method of a
 * Java ad class together with the current activity, which is looked up once when the client is
 * built.
 */
using SDK.Common;

using UnityEngine;


namespace SDK.Android
{
    internal class AndroidInterstitialAdClient : IntertitialAdClient
    {
        private AndroidJavaObject activity;
        private AndroidJavaClass ads, adSetting;

        private IAdListener listener;
        public AndroidInterstitialAdClient(IAdListener listener)
        {
            this.listener = listener;

            AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            activity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            ads = new AndroidJavaClass("a.a.AdConfig");
            adSetting = new AndroidJavaClass("com.facebook.ads.AdSettings");
        }

        public void setAdListener()
        {
            // Wraps the stored listener in an AdListener proxy so that Java callbacks reach
            // InterstitialAdControl's IAdListener methods.
            ads.CallStatic("setAdListener", new AdListener(listener));
        }

        public void loadAds(string param)
        {
            ads.CallStatic("loadAds", param, activity);
        }

        /// <summary>
        /// Overloads without a param pass only the activity to the Java method of the same name.
        /// </summary>
        public void loadAds()
        {
            ads.CallStatic("loadAds", activity);
        }
        public void loadAndShowAds(string param)
        {
            ads.CallStatic("loadAndShowAds", param, activity);
        }

        public void showAds(string param)
        {
            ads.CallStatic("showAds", param, activity);
        }

        public void showAds()
        {
            ads.CallStatic("showAds", activity);
        }

        /// <summary>
        /// Has an empty body here; no Java call is made.
        /// </summary>
        public void showTest(string str)
        {
        }

        /// <summary>
        /// Chi dung cho facebook audient  
        /// </summary>
        /// <param name="str">ID Device facebook</param>
        public void addDeviceTest(string str)
        {
            // Passes the device id straight to the static addTestDevice of the ad settings class.
            adSetting.CallStatic("addTestDevice", str);
        }
    }
}
