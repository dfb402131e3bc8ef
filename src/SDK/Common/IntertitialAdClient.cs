/*
 * Contract for interstitial ads: listener setup, loading and showing with or without a string
 * parameter, and two test calls taking a string.
 */
namespace SDK.Common
{
    public interface IntertitialAdClient
    {
        void setAdListener();
        void loadAds(string param);
        void loadAds();
        void loadAndShowAds(string param);
        void showAds(string param);
        void showAds();
        void showTest(string str);
        void addDeviceTest(string str);
    }
}
