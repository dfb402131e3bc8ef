using SDK.Android;
using UnityEngine;

namespace SDK.Common
{
    /// <summary>
    /// The Android clients on an Android device, the Dummy ones elsewhere. The SDK client is
    /// always DummyClient: there is no Android one.
    /// </summary>
    public class SDKClientFactory
    {
        public static BannerAdClient GetIAdBannerClient()
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                return new AndroidBannerAdClient();
            }
            return new DummyBannerAdClient();
        }

        public static IntertitialAdClient GetIAdClient(IAdListener listener)
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                return new AndroidInterstitialAdClient(listener);
            }
            return new DummyAdClient(listener);
        }

        public static RewardedAdClient GetRewardedAdClient(RAdListener listener)
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                return new AndroidRewardedAdClient(listener);
            }
            return new DummyRewardedAdClient(listener);
        }

        public static SDKClient GetISDKClient(ISDKListener listener)
        {
            return new DummyClient(listener);
        }
    }
}
