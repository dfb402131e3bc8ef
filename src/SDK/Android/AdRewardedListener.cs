/*
 * Receives the rewarded-video callbacks of the Java interface named in its constructor and
 * forwards each one, by matching method name, to the wrapped RAdListener; only a failed load
 * carries a string.
 */
using SDK.Common;
using UnityEngine;

namespace SDK.Android
{
    internal class AdRewardedListener : AndroidJavaProxy
    {
        private RAdListener listener;

        internal AdRewardedListener(RAdListener listener) : base("a.a.RewardedVideoListener")
        {
            this.listener = listener;
        }

        private void onRewarded()
        {
            this.listener.onRewarded();
        }
        private void onRewardedVideoAdLoaded()
        {
            this.listener.onRewardedVideoAdLoaded();
        }
        private void onVideoCloseWithOutRewarded()
        {
            this.listener.onVideoCloseWithOutRewarded();
        }
        private void onRewardedVideoAdFailedToLoad(string param)
        {
            this.listener.onRewardedVideoAdFailedToLoad(param);
        }
    }

}
