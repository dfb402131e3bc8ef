/*
 * Removes the spawned broken-bottle object two seconds after it appears; the wait uses scaled
 * time, so it pauses while timeScale is 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BreakBottle : MonoBehaviour {

	// Use this for initialization
	void Start () {

        StartCoroutine(timeBreak());

    }
	
	// Update is called once per frame
	void Update () {
		
	}


    IEnumerator timeBreak()
    {
        yield return new WaitForSeconds(2);
        Destroy(this.gameObject);

    }
}
