/*
 * Sets up the menu's ad and cross-promotion buttons. Start creates banner and interstitial
 * controls and hooks their events to logging handlers. It then fills three promotion buttons with
 * icons and store links from ConstantSdk.listMoreApp, or with fixed store links when that list is
 * null or too short. Escape shows an exit ad when one is loaded and otherwise quits.
 */
using SDK.Android;
using SDK.Api;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class DemoScript : MonoBehaviour
{
    private static int countPlay;
    private static SDKControl sdkControl = null;
    private InterstitialAdControl interAdControl;
    private BannerAdControl bannerAd;
    private bool isLoadedPlayGame;
    public Image btn_mg1;
    public Image btn_mg2;
    public Image btn_mg3;
    private int countbanner = 0;
    void Start()
    {
        // An empty result means there is no rating prompt content; both branches only log.
        string content = ConstantSdk.sdkControl.getRatingDialog();
        if (content != string.Empty)
        {
            Debug.Log("Content Rate : " + content);
        }
        else
        {
            Debug.Log("Không ép rate");
        }

        bannerAd = new BannerAdControl();
        interAdControl = new InterstitialAdControl();

        // Registers the native listener; the callbacks then reach the handlers below through the
        // control's events.
        interAdControl.setAdListener();
        interAdControl.AdLoaded += HandleAdLoaded;
        interAdControl.AdError += HandleAdError;
        interAdControl.AdDismissed += HandleAdDismissed;

        // Needs at least three entries, one per button; otherwise the fixed links below are used
        // and the icons keep their scene sprites.
        if (ConstantSdk.listMoreApp != null && ConstantSdk.listMoreApp.Count > 2)
        {
            StartCoroutine(DisplayMoregame(ConstantSdk.listMoreApp[0].icon, btn_mg1));
            StartCoroutine(DisplayMoregame(ConstantSdk.listMoreApp[1].icon, btn_mg2));
            StartCoroutine(DisplayMoregame(ConstantSdk.listMoreApp[2].icon, btn_mg3));

            // Each lambda reads listMoreApp when clicked, not when it is created.
            UnityAction action1 = () => { OnClickMoregame(ConstantSdk.listMoreApp[0].url); };
            btn_mg1.GetComponent<Button>().onClick.AddListener(action1);

            UnityAction action2 = () => { OnClickMoregame(ConstantSdk.listMoreApp[1].url); };
            btn_mg2.GetComponent<Button>().onClick.AddListener(action2);


            UnityAction action3 = () => { OnClickMoregame(ConstantSdk.listMoreApp[2].url); };
            btn_mg3.GetComponent<Button>().onClick.AddListener(action3);
        }
        else
        {
            UnityAction action1 = () => { OnClickMoregame("https://play.google.com/store/apps/details?id=com.examplestudio.fireboy.watergirl.icegirl.maze"); };
            btn_mg1.GetComponent<Button>().onClick.AddListener(action1);

            UnityAction action2 = () => { OnClickMoregame("https://play.google.com/store/apps/details?id=com.examplestudio.refclass.hero.alien.india.transform"); };
            btn_mg2.GetComponent<Button>().onClick.AddListener(action2);


            UnityAction action3 = () => { OnClickMoregame("https://play.google.com/store/apps/details?id=ice.fire.water.boy.girl.maze.light.crystal.temp.forest"); };
            btn_mg3.GetComponent<Button>().onClick.AddListener(action3);
        }
    }

    IEnumerator DisplayMoregame(string url, Image img)
    {
        // Yields until the download finishes, then builds a sprite covering the whole texture with
        // its pivot at the bottom-left corner, and disposes the request.
        WWW www = new WWW(url);

        yield return www;

        img.GetComponent<Image>().sprite = Sprite.Create(www.texture, new Rect(0f, 0f, www.texture.width, www.texture.height), Vector2.zero);
        Debug.Log("Lay dc data anh");
        www.Dispose();
    }

    public void OnClickMoregame(string url)
    {
        Application.OpenURL(url);
    }

    void Awake()
    {

    }


    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // When no exit ad is loaded, the app quits directly.
            if (ConstantSdk.sdkControl.isExitAdsLoad())
            {
                ConstantSdk.sdkControl.showExitAds();
            }
            else
            {
                Application.Quit();
            }
        }
    }
    public void LogEventTest()
    {
        ConstantSdk.sdkControl.LogEventFirebase("Level_10", "Play_game");
    }

    public void RateGame()
    {
        ConstantSdk.sdkControl.LogEventFirebase("Rate_button", "Click_button");
        ConstantSdk.sdkControl.RateGame();
    }

    public void gamePlayOnclick()
    {
        interAdControl.loadAndShowAds("game_over");
    }

    public void ShowTimeAds()
    {
        interAdControl.showTimeAds();
    }

    public void ShowBanner()
    {
        // Incremented before each call, so successive calls pass 1, 2, 3 and so on as the
        // position.
        countbanner++;
        bannerAd.showBanner(countbanner);

    }

    public void HandleAdLoaded(object sender, AdListenerEventAgr args)
    {
        Debug.Log("Ad loaded : " + args.param);
    }
    public void HandleAdError(object sender, AdListenerEventAgr args)
    {
        Debug.Log("Ad error : " + args.param + "  " + args.error);
    }
    public void HandleAdDismissed(object sender, AdListenerEventAgr args)
    {
        Debug.Log("Ad dismissed : " + args.param);
    }

}
