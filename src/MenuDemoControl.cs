/*
 * Runs the main menu. On start it restores time, shows a banner and wires six more-game buttons in
 * pairs (btn_mg1/4, btn_mg2/5, btn_mg3/6) to three targets. When ConstantSdk.listMoreApp holds at
 * least three entries, the pairs take those entries' icons and URLs; otherwise they open store
 * page URLs built from package1 to package3 and keep their existing images. Escape shows an exit
 * ad or falls back to the MoreGameQuit panel or quitting, and Play hands off to the loading
 * screen.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using SDK.Api;

public class MenuDemoControl : MonoBehaviour {

	public string NextScenes;
	public LoadingScenesControll _loading;
	private BannerAdControl bannerAd;
	public GameObject MoreGameQuit;
	public Image btn_mg1;
	public Image btn_mg2;
	public Image btn_mg3;
	public Image btn_mg4;
	public Image btn_mg5;
	public Image btn_mg6;
	public string package1;
	public string package2;
	public string package3;

	// Use this for initialization
	void Start () {
		// timeScale persists across scene loads and the game scenes set it to 0 on a win or loss,
		// so the menu restores it first.
		Time.timeScale = 1;
		bannerAd = new BannerAdControl ();
		bannerAd.showBanner (2);
		// Count > 2 guarantees that indexes 0 to 2 below exist; with a null list or two or fewer
		// entries the package fallback is used.
		if (ConstantSdk.listMoreApp != null && ConstantSdk.listMoreApp.Count > 2) {

			// Each coroutine downloads one icon and applies it to both buttons of its pair.
			StartCoroutine (DisplayMoregame (ConstantSdk.listMoreApp [0].icon, btn_mg1, btn_mg4));
			StartCoroutine (DisplayMoregame (ConstantSdk.listMoreApp [1].icon, btn_mg2, btn_mg5));
			StartCoroutine (DisplayMoregame (ConstantSdk.listMoreApp [2].icon, btn_mg3, btn_mg6));
			// The lambda reads listMoreApp when the button is clicked, not now, so it uses
			// whatever the list holds at that moment.
			UnityEngine.Events.UnityAction act1 = () => {
				OnClickMoregame(ConstantSdk.listMoreApp[0].url);
			};
			// The null checks let a scene leave out any of the six buttons; each one that is
			// present must carry a Button component.
			if (btn_mg1 != null) {
				btn_mg1.GetComponent<Button> ().onClick.AddListener (() => act1 ());
			}
			if (btn_mg4 != null) {
				btn_mg4.GetComponent<Button> ().onClick.AddListener (() => act1 ());
			}

			UnityEngine.Events.UnityAction act2 = () => {
				OnClickMoregame(ConstantSdk.listMoreApp[1].url);
			};
			if (btn_mg2 != null) {
				btn_mg2.GetComponent<Button> ().onClick.AddListener (() => act2 ());
			}
			if (btn_mg5 != null) {
				btn_mg5.GetComponent<Button> ().onClick.AddListener (() => act2 ());
			}

			UnityEngine.Events.UnityAction act3 = () => {
				OnClickMoregame(ConstantSdk.listMoreApp[2].url);
			};
			if (btn_mg3 != null) {
				btn_mg3.GetComponent<Button> ().onClick.AddListener (() => act3 ());
			}
			if (btn_mg6 != null) {
				btn_mg6.GetComponent<Button> ().onClick.AddListener (() => act3 ());
			}
		} else {
			UnityEngine.Events.UnityAction act1 = () => {
				OnClickMoregame("https://play.google.com/store/apps/details?id=" + package1);
			};
			if (btn_mg1 != null) {
				btn_mg1.GetComponent<Button> ().onClick.AddListener (() => act1 ());
			}
			if (btn_mg4 != null) {
				btn_mg4.GetComponent<Button> ().onClick.AddListener (() => act1 ());
			}

			UnityEngine.Events.UnityAction act2 = () => {
				OnClickMoregame("https://play.google.com/store/apps/details?id=" + package2);
			};
			if (btn_mg2 != null) {
				btn_mg2.GetComponent<Button> ().onClick.AddListener (() => act2 ());
			}
			if (btn_mg5 != null) {
				btn_mg5.GetComponent<Button> ().onClick.AddListener (() => act2 ());
			}

			UnityEngine.Events.UnityAction act3 = () => {
				OnClickMoregame("https://play.google.com/store/apps/details?id=" + package3);
			};
			if (btn_mg3 != null) {
				btn_mg3.GetComponent<Button> ().onClick.AddListener (() => act3 ());
			}
			if (btn_mg6 != null) {
				btn_mg6.GetComponent<Button> ().onClick.AddListener (() => act3 ());
			}
		}
	}
	/// <summary>
	/// Waits for the download to finish, then builds a sprite covering the whole texture with its
	/// pivot at the bottom-left corner (Vector2.zero) and shares that same sprite with img1.
	/// </summary>
	IEnumerator DisplayMoregame(string url, Image img, Image img1)
	{
		WWW www = new WWW(url);
		yield return www;
		// img1 is updated only when img exists, because it copies img's new sprite.
		if (img != null) {
			img.GetComponent<Image> ().sprite = Sprite.Create (www.texture, new Rect (0, 0, www.texture.width, www.texture.height), Vector2.zero);
			if (img1 != null) {
				img1.GetComponent<Image> ().sprite = img.GetComponent<Image> ().sprite;
			}
		}
		Debug.Log ("Lay dc data anh");
		www.Dispose ();
	}
	public void OnClickMoregame(string url)
	{
		Application.OpenURL(url);
	}
	// Update is called once per frame
	void Update () {
		// An exit ad takes priority; if none is loaded, the MoreGameQuit panel is shown, or the
		// app quits when no panel is assigned.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			bool showExitAds = ConstantSdk.sdkControl.isExitAdsLoad ();
			if (showExitAds) {
				ConstantSdk.sdkControl.showExitAds ();
			} else {
				ConstantSdk.sdkControl.showTest ("Khong load dc exit ads");
				if (MoreGameQuit != null) {
					this.MoreGameQuit.SetActive (true);
				} else {
					Application.Quit ();
				}
			}
		}
	}
	/// <summary>
	/// Quits directly, without the exit-ad check that Escape goes through.
	/// </summary>
	public void QQQQQ()
	{	
		Application.Quit ();
	}

	public void Rate()
	{
		ConstantSdk.sdkControl.RateGame ();
	}
	/// <summary>
	/// The banner is hidden before leaving. With no loading screen the scene loads at once;
	/// otherwise the loading object receives the target and is enabled, and timeScale 0 freezes the
	/// menu while it counts down in unscaled time.
	/// </summary>
	public void Play()
	{
		bannerAd.hideBanner ();
		if (_loading == null) {
			Application.LoadLevel (NextScenes);

		} else {
			this._loading.NextScenes = NextScenes;
			_loading.gameObject.SetActive (true);
			Time.timeScale = 0;
		}
	}
}
