/*
 * OnClick loads the SelectWorldMap scene, and _Rate passes a rating request to
 * ConstantSdk.sdkControl.RateGame.
 */
using UnityEngine;

public class MainMenuController : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}


    public void OnClick()
    {
        Application.LoadLevel("SelectWorldMap");

    }

	public void _Rate(){
		ConstantSdk.sdkControl.RateGame ();
	}





}
