/*
 * Gets a banner client from SDKClientFactory once and forwards show and hide calls to it.
 */
using SDK.Common;

namespace SDK.Api
{
    public class BannerAdControl
    {
        private BannerAdClient client;

        public BannerAdControl()
        {
            this.client = SDKClientFactory.GetIAdBannerClient();
        }

        public void showBanner(int position)
        {
            this.client.showBanner(position);
        }

        public void hideBanner()
        {
            this.client.hideBanner();
        }
    }
}
