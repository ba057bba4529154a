using UnityEngine;

public class SoundController : MonoBehaviour
{
	
	private static SoundController inst;

	/// <summary>
	/// Creating a MonoBehaviour with new gives an object not attached to any GameObject; its
	/// methods here only use GameObject.Find.
	/// </summary>
	SoundController ()
	{
	}

	public static SoundController Inst {
		get {
			// Unity's == takes a MonoBehaviour made with new for null, so the reference itself is checked.
			if (ReferenceEquals (inst, null)) {
				inst = new SoundController ();
			}
			return inst;
		}

	}

	public void SoundPlaying (string SName)
	{
		// Throws if no object has that name; plays only when not already playing, so it never
		// restarts.
		if (!GameObject.Find (SName).GetComponent<AudioSource> ().isPlaying) {
			GameObject.Find (SName).GetComponent<AudioSource> ().Play ();
		}
		
	}

	public void SoundStop (string SName)
	{
		
		if (GameObject.Find (SName).GetComponent<AudioSource> ().isPlaying) {
			GameObject.Find (SName).GetComponent<AudioSource> ().Stop ();
		}
	}
}
