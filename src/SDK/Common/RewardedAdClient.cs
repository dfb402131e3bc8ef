/*
 * Contract for rewarded video ads: setting the listener, reading ad info as a string, loading,
 * loading and showing, and showing.
 */
namespace SDK.Common
{
    public interface RewardedAdClient
    {
        void setRewardedVideoListener();
        string getRewardedAdsInfo();
        void loadRewarded(string admob_video_ads_id);
        void loadAndShowRewarded(string admob_video_ads_id);
        void showRewarded();
    }
}
