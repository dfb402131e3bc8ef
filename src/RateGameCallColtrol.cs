/*
 * Keeps one persistent Instance whose CallRate spawns the hc prefab when index is 1 and the vc
 * prefab for any other index.
 */
using UnityEngine;

public class RateGameCallColtrol : MonoBehaviour {
	public GameObject hc;
	public GameObject vc;
	public static RateGameCallColtrol Instance;


	// Use this for initialization
	void Awake () {

		if (Instance != null) {
			Destroy (this.gameObject);
			return;
		}
		DontDestroyOnLoad (this.gameObject);
		Instance = this;
	}

	public void CallRate(int index){
		if (index == 1) {
			Instantiate (hc);
		} else {
			Instantiate (vc);
		}
	}
	
}
