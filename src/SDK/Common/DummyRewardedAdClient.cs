/*
 * Rewarded ad client that logs requests and never calls back, so none of RewaredAdControl's events
 * fire through it.
 */
using UnityEngine;

namespace SDK.Common
{
    internal class DummyRewardedAdClient : RewardedAdClient
    {
        private RAdListener listener;

        public DummyRewardedAdClient(RAdListener listener)
        {
            this.listener = listener;
            Debug.Log("Created DummyRewardedClient");
        }
        public void setRewardedVideoListener()
        {
            Debug.Log("Dummy set rewarded ads listener");
        }
        public string getRewardedAdsInfo()
        {
            // Returns an empty info string without logging.
            return string.Empty;
        }
        public void showRewarded()
        {
            Debug.Log("Dummy show rewared ad with activity");
        }
        public void loadRewarded(string admob_video_ads_id)
        {
            Debug.Log("Dummy load ad with activity, admob_video_ads_id = " + admob_video_ads_id);
        }
        public void loadAndShowRewarded(string admob_video_ads_id)
        {
            Debug.Log("Dummy load & show rewared ad with activity, admob_video_ads_id = " + admob_video_ads_id);
        }
    }
}
