/*
 * Holds a persistent AudioControl reachable through the static Instance, with sound requests gated
 * by the static enbaleSound flag. Each sound is a child object named after it, with an AudioSource.
 */
using UnityEngine;

public class AudioControl : MonoBehaviour
{
	public static AudioControl Instance;
	public static bool enbaleSound = true;
	void Awake ( )
	{
		Instance = this;
		DontDestroyOnLoad(this.gameObject);
	}
	public void OpenSound(string name){
		if(enbaleSound == false)
			return;
		transform.Find(name).GetComponent<AudioSource>().Play();
	}
	public void StopSound(string name){
		transform.Find(name).GetComponent<AudioSource>().Stop();
	}
	public void StopAllSound(){
		foreach(AudioSource source in GetComponentsInChildren<AudioSource>())
			source.Stop();
	}

}
