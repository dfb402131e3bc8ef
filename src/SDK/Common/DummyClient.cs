/*
 * SDK client whose methods only log and take no platform action. The listener is stored but never
 * called, so SDKControl's onFinish and onError are not raised through it.
 */
using UnityEngine;

namespace SDK.Common
{
    internal class DummyClient : SDKClient
    {
        private ISDKListener listener;

        public DummyClient(ISDKListener listener)
        {
            this.listener = listener;
            Debug.Log("Created DummyClient");
        }

        public void startSDK()
        {

            Debug.Log("Dummy start SDK");
        }
        public void initializeAppX(string s1, string s2, string s3, string s4, string s5)
        {

            Debug.Log("Dummy call tracking Firebase");
        }

        public void logEvent(string s1, string s2)
        {

            Debug.Log("Dummy call Log Event Firebase : " + s1 + "  " + s2);
        }

        public void exitApp()
        {
            Debug.Log("Dummy exit App");
        }

        public void showTest(string str)
        {
            Debug.Log("Dummy show Test :  " + str);
        }

        public void showExitAds()
        {
            Debug.Log("Dummy Show exit ads");
        }

        public void loadExitAds()
        {
            Debug.Log("Dummy Load exit ads");
        }

        /// <summary>
        /// Always false, so DemoScript's Escape handler quits the app instead of showing an exit
        /// ad.
        /// </summary>
        public bool isExitAdLoaded()
        {
            Debug.Log("Dummy Load exit ads false !");
            return false;
        }

        public string getMoreApp()
        {
            Debug.Log("Dummy Load data more app !");
            // An empty string means there is no promotion data.
            return string.Empty;
        }

        public string getRatingDialog()
        {
            Debug.Log("Get Data to popup Rate !");
            // The empty result sends DemoScript's Start down its no-rating branch.
            return string.Empty;
        }

        public void setDefaultAds(string param, string type, string idads,
            int first, int next, int freAds, int freBottomAds, int back, int color)
        {
            // Only param, type and idads are logged; the numeric settings are ignored.
            Debug.Log("Dummy Set Ads Default With Param: " + param + " type: " + type + " ids: " + idads);
        }

        public void setDefaultAdsAllParam(string type, string idads,
        int first, int next, int freAds, int freBottomAds, int back, int color)
        {
            Debug.Log("Dummy Set Ads Default With All Param- Type= " + type + " ids: " + idads);
        }
    }
}
