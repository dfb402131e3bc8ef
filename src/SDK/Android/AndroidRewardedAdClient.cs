/*
 * Sends each rewarded-ad call on Android to static methods of one Java class through Unity's JNI
 * bridge. The constructor takes the player's current activity once, and the load and show calls
 * pass it along. The stored listener reaches Java only when setRewardedVideoListener wraps it in
 * an AdRewardedListener.
 */
using SDK.Common;

using UnityEngine;


namespace SDK.Android
{
    internal class AndroidRewardedAdClient : RewardedAdClient
    {
        private AndroidJavaObject activity;
        private AndroidJavaClass ads;

        private RAdListener listener;
        public AndroidRewardedAdClient(RAdListener listener)
        {
            this.listener = listener;

            AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            activity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            ads = new AndroidJavaClass("a.a.AdConfig");
        }

        public void setRewardedVideoListener()
        {
            ads.CallStatic("setRewardedVideoListener", new AdRewardedListener(listener));
        }

        public string getRewardedAdsInfo()
        {
            return ads.CallStatic<string>("getRewardedAdsInfo");
        }

        public void loadRewarded(string admob_video_ads_id)
        {
            ads.CallStatic("loadRewarded", admob_video_ads_id, activity);
        }

        public void loadAndShowRewarded(string admob_video_ads_id)
        {
            ads.CallStatic("loadAndShowRewarded", admob_video_ads_id, activity);
        }

        public void showRewarded()
        {
            ads.CallStatic("showRewarded", activity);
        }
    }
}
