/*
 * Callbacks for a rewarded video: reward given, loaded, closed without reward, and failed to load.
 */
namespace SDK.Common
{
    public interface RAdListener
    {
        void onRewarded();
        void onRewardedVideoAdLoaded();
        void onVideoCloseWithOutRewarded();
        void onRewardedVideoAdFailedToLoad(string param);
    }
}
