/*
 * Contract for the general SDK: start and setup, event logging, exit with an exit ad, more-app and
 * rating data as strings, and default ad settings.
 */
namespace SDK.Common
{
    public interface SDKClient
    {
        void startSDK();
        void initializeAppX(string s1, string s2, string s3, string s4, string s5);
        void logEvent(string s1, string s2);
        void exitApp();
        void showTest(string str);
        void showExitAds();
        void loadExitAds();
        bool isExitAdLoaded();
        string getMoreApp();
        string getRatingDialog();
        /// <summary>
        /// setDefaultAds takes the same settings as setDefaultAdsAllParam plus one leading param
        /// string.
        /// </summary>
        void setDefaultAds(string param, string type, string idads,
            int first, int next, int freAds, int freBottomAds, int back, int color);
        void setDefaultAdsAllParam(string type, string idads,
            int first, int next, int freAds, int freBottomAds, int back, int color);
    }
}
