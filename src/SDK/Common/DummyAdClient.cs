/*
 * Interstitial client that only logs each request and shows no ads. None of its methods call the
 * stored listener, so AdLoaded, AdError and AdDismissed are never raised through it.
 */
using UnityEngine;

namespace SDK.Common
{
    internal class DummyAdClient : IntertitialAdClient
    {
        private IAdListener listener;

        public DummyAdClient(IAdListener listener)
        {
            this.listener = listener;
            Debug.Log("Created DummyAdClient");
        }

        public void setAdListener()
        {
            Debug.Log("Dummy set ads listener");
        }

        public void loadAds(string param)
        {
            Debug.Log("Dummy load ad with activity, param = " + param);
        }
        /// <summary>
        /// The overloads without a param log the label Time_ads where a param would appear.
        /// </summary>
        public void loadAds()
        {
            Debug.Log("Dummy load ad with activity, param = Time_ads ");
        }
        public void loadAndShowAds(string param)
        {
            Debug.Log("Dummy load & show ad with activity, param = " + param);
        }

        public void showAds()
        {
            Debug.Log("Dummy show ad with activity, param = Time_ads");
        }

       
        public void showAds(string param)
        {
            Debug.Log("Dummy show ad with activity, param = " + param);
        }

        public void showTest(string str)
        {
            Debug.Log("Dummy " + str);
        }

        /// <summary>
        /// Chi dung cho facebook audient  
        /// </summary>
        /// <param name="str">ID Device facebook</param>
        public void addDeviceTest(string str)
        {
            Debug.Log("Dummy add device test " + str);
        }
    }
}
