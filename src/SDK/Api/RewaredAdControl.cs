/*
 * Public entry point for rewarded video ads. It registers itself with SDKClientFactory as the
 * listener, forwards load and show requests, and turns the client's four callbacks into events.
 * Only the failed-load event carries an AdListenerEventAgr with the param; the others send
 * EventArgs.Empty.
 */
using SDK.Common;
using System;

namespace SDK.Api
{
    public class RewaredAdControl : RAdListener
    {
        private RewardedAdClient client;

        /// <summary>
        /// Events start with empty delegates, so raising them needs no null check.
        /// </summary>
        public event EventHandler<AdListenerEventAgr> AdRewardedVideoAdFailedToLoad = delegate { };
        public event EventHandler<EventArgs> AdRewardedFinish = delegate { };
        public event EventHandler<EventArgs> AdRewardedVideoAdLoaded = delegate { };
        public event EventHandler<EventArgs> AdRewardedVideoCloseWithoutRewarded = delegate { };
        public RewaredAdControl()
        {
            client = SDKClientFactory.GetRewardedAdClient(this);
        }
        public string getRewardedAdsInfo()
        {
            return client.getRewardedAdsInfo();
        }
        public void setRewardedVideoListener()
        {
            client.setRewardedVideoListener();
        }
        public void loadRewarded(string admob_video_ads_id)
        {
            client.loadRewarded(admob_video_ads_id);
        }
        public void loadAndShowRewarded(string admob_video_ads_id)
        {
            client.loadAndShowRewarded(admob_video_ads_id);
        }
        public void showRewarded()
        {
            client.showRewarded();
        }


        #region | RewardedVideoListener |
        void RAdListener.onRewardedVideoAdFailedToLoad(string param1)
        {
            AdListenerEventAgr arg = new AdListenerEventAgr()
            {
                adsType = string.Empty,
                param = param1,
                error = string.Empty
            };
            AdRewardedVideoAdFailedToLoad(this, arg);
        }
        void RAdListener.onRewarded()
        {

            // Raised when the reward is granted; no details about the reward are passed on.
            AdRewardedFinish(this, EventArgs.Empty);
        }
        void RAdListener.onRewardedVideoAdLoaded()
        {
            AdRewardedVideoAdLoaded(this, EventArgs.Empty);
        }
        void RAdListener.onVideoCloseWithOutRewarded()
        {
            AdRewardedVideoCloseWithoutRewarded(this, EventArgs.Empty);
        }

        #endregion
    }
}
