using SDK.Common;
using System;
using UnityEngine;

namespace SDK.Api
{
    public class SDKControl : ISDKListener
    {
        private SDKClient client;

        public event EventHandler<EventArgs> onFinish = delegate { };
        public event EventHandler<EventArgs> onError = delegate { };

        public string packagename = string.Empty;
        public SDKControl()
        {
            client = SDKClientFactory.GetISDKClient(this);
        }

        public void startSDK()
        {
            client.startSDK();
        }

        public void initializeFirebaseTracking(string s1, string s2, string s3, string s4, string s5)
        {
            client.initializeAppX(s1, s2, s3, s4, s5);
        }

        public void LogEventFirebase(string s1, string s2)
        {
            client.logEvent(s1, s2);
        }

        public void exitApp()
        {
            client.exitApp();
        }

        public void showTest(string str)
        {
            client.showTest(str);
        }

        public void showExitAds()
        {
            client.showExitAds();
        }

        public void loadExitAds()
        {
            client.loadExitAds();
        }

        public bool isExitAdsLoad()
        {
            return client.isExitAdLoaded();
        }

        public string getMoreApp()
        {
            return client.getMoreApp();
        }

        public string getRatingDialog()
        {
            return client.getRatingDialog();
        }

        /// <summary>
        /// </summary>
        /// <param name="param"> Param cần truyền vào  </param>
        /// <param name="type"> loại ad: interstitial, facebook, mintegral  </param>
        /// <param name="idads"> id ad </param>
        /// <param name="first"> số level đầu tiên hiển thị ads </param>
        /// <param name="next"> số level tiếp theo hiển thị ads</param>
        /// <param name="freAds"> tần xuất hiển thị ads</param>
        /// <param name="freBottomAds"> tần xuất hiển thị ads top bottom </param>
        /// <param name="back"> số back bao nhiêu lần thì show ad  </param>
        /// <param name="color"> 0: bạc , 1 : vàng </param>
        public void setDefaultAds(string param, string type, string idads,
            int first, int next, int freAds, int freBottomAds, int back, int color)
        {
            client.setDefaultAds(param, type, idads, first, next, freAds, freBottomAds, back, color);
        }

        /// <summary>
        /// Set ad khong có tên ad 
        /// </summary>
        /// <param name="type"> loại ad: interstitial, facebook, mintegral  </param>
        /// <param name="idads"> id ad </param>
        /// <param name="first"> số level đầu tiên hiển thị ads </param>
        /// <param name="next"> số level tiếp theo hiển thị ads</param>
        /// <param name="freAds"> tần xuất hiển thị ads</param>
        /// <param name="freBottomAds"> tần xuất hiển thị ads top bottom </param>
        /// <param name="back"> số back bao nhiêu lần thì show ad  </param>
        /// <param name="color"> 0: bạc , 1 : vàng </param>
        public void setDefaultAdsAllParam(string type, string idads,
            int first, int next, int freAds, int freBottomAds, int back, int color)
        {
            client.setDefaultAdsAllParam(type, idads, first, next, freAds, freBottomAds, back, color);
        }


        /// <summary>
        /// GetPackageName : get package name
        /// </summary>
        /// <returns></returns>
        private string GetPackageName()
        {
            AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject joActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            return joActivity.Call<string>("getPackageName");
        }
        /// <summary>
        /// Rate Game 
        /// </summary>
        public void RateGame()
        {
            packagename = GetPackageName();
            Application.OpenURL("market://details?id=" + packagename);
        }

        #region | Listener |
        void ISDKListener.onFinish(int intfinish, string str)
        {
            onFinish(this, EventArgs.Empty);
        }
        void ISDKListener.onError(string str)
        {
            onError(this, EventArgs.Empty);
        }
        #endregion
    }
}
