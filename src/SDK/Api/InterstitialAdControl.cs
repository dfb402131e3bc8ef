/*
 * Public entry point for interstitial ads. The constructor passes the control itself to
 * SDKClientFactory as the listener, and the request methods forward to the returned client. The
 * client's callbacks come back through the IAdListener methods, which wrap them in
 * AdListenerEventAgr and raise AdLoaded, AdError or AdDismissed.
 */
using SDK.Common;
using System;

namespace SDK.Api
{
    public class InterstitialAdControl : IAdListener
    {
        private IntertitialAdClient client;

        /// <summary>
        /// Each event starts with an empty delegate, so raising it with no subscribers does not
        /// throw.
        /// </summary>
        public event EventHandler<AdListenerEventAgr> AdLoaded = delegate { };
        public event EventHandler<AdListenerEventAgr> AdError = delegate { };
        public event EventHandler<AdListenerEventAgr> AdDismissed = delegate { };

        public InterstitialAdControl()
        {
            this.client = SDKClientFactory.GetIAdClient(this);
        }

        public void setAdListener()
        {
            this.client.setAdListener();
        }

        public void loadAds(string param)
        {
            this.client.loadAds(param);
        }

        public void loadTimeAds()
        {
            this.client.loadAds();
        }
        public void showTimeAds()
        {
            this.client.showAds();
        }
        public void LoadAndShowTimeAds()
        {
            // Issues load and then show back to back, without waiting for a loaded callback.
            this.client.loadAds();
            this.client.showAds();
        }
        public void loadAndShowAds(string param)
        {
            this.client.loadAndShowAds(param);
        }

        public void showAds(string param)
        {
            this.client.showAds(param);
        }

        public void showTest(string str)
        {
            this.client.showTest(str);
        }

        /// <summary>
        /// Chi dung cho facebook audient  
        /// </summary>
        /// <param name="str">ID Device facebook</param>
        public void addDeviceTest(string str)
        {
            this.client.addDeviceTest(str);
        }
        #region | Facbook AD |

        void IAdListener.onLoaded(String param1)
        {
            // adsType and error are set to empty strings rather than null.
            AdListenerEventAgr arg = new AdListenerEventAgr()
            {
                adsType = string.Empty,
                param = param1,
                error = string.Empty
            };
            AdLoaded(this, arg);
        }
        void IAdListener.onError(String param1, String error1)
        {
            AdListenerEventAgr arg = new AdListenerEventAgr()
            {
                adsType = string.Empty,
                param = param1,
                error = error1
            };
            AdError(this, arg);
        }
        void IAdListener.onDismissed(String param1)
        {
            AdListenerEventAgr arg = new AdListenerEventAgr()
            {
                adsType = string.Empty,
                param = param1,
                error = string.Empty
            };
            AdDismissed(this, arg);
        }

        #endregion
    }
}
