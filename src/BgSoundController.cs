/*
 * Keeps a single instance across scene loads: a later copy destroys its own GameObject, so the
 * first one survives.
 */
using UnityEngine;

public class BgSoundController : MonoBehaviour {

	private static BgSoundController instance = null;
	public static BgSoundController Instance{
		get {return instance;}
	}

	void Awake () {
		if (instance != null && instance != this) {
			Destroy (this.gameObject);
			return;
		} else {
			instance = this;
		}
		DontDestroyOnLoad (this.gameObject);
	}


}
