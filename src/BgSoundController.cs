/*
 * Keeps the first instance alive across scene loads, destroys any later duplicate, and exposes the
 * survivor through Instance.
 */
using UnityEngine;
using Facebook;

public class BgSoundController :MonoBehaviour {

	private static BgSoundController instance = null;

	public static BgSoundController Instance
	{
		get {return instance;}
	}
	
	void Awake()
	{
		if (instance != null && instance != this) {
			Destroy (gameObject);
			return;
		}else
		{
			instance = this;
		}
		DontDestroyOnLoad (gameObject);
	}
}
