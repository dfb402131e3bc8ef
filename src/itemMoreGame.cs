/*
 * Plays the idle animation from its start, then switches once to rung after a random delay of 0.8
 * to 2 seconds.
 */
using UnityEngine;

public class itemMoreGame : MonoBehaviour {
	public  Animator _ani;
	// Use this for initialization
	void Start () {
	
		rung();

	}

	void rung(){
		_ani.Play ("idle", 0, 0);
		Invoke ("callrung", Random.Range (0.8f, 2f));
	}

	void callrung(){
		_ani.Play ("rung", 0, 0);
	}
}
