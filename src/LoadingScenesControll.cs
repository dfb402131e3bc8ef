/*
 * Loads the NextScenes scene five seconds after each enable, timed in unscaled time so the
 * countdown still runs while timeScale is 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadingScenesControll : MonoBehaviour {
	public string NextScenes;
	private float countTime=5;
	void OnEnable(){
		countTime = 5;
	}
	void Update()
	{
		countTime -= Time.unscaledDeltaTime;
		if (countTime <= 0) {
			countTime = 150;
			Next ();
		}
	}
	void Next(){
		Application.LoadLevel (NextScenes);
	}
}
