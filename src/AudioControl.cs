/*
 * Holds a persistent AudioControl reachable through the static Instance, with sound requests gated
 * by the static enbaleSound flag.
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
	}
	public void StopSound(string name){
	}
	public void StopAllSound(){
	}

}
