/*
 * Reacts to 2D trigger contacts on this object. It logs both names and destroys whatever entered.
 * If the entrant is named crack1 to crack11, it also starts the crack particle systems tied to
 * that name. Each name maps to a fixed group of one to three systems, which are found by name at
 * the moment of contact, and a system that is already playing is left alone. Any other entrant is
 * only logged and destroyed.
 */
using UnityEngine;

public class CollisionScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	/// <summary>
	/// Unity calls this when another 2D collider enters this object's trigger; at least one of the
	/// two needs a Rigidbody2D for the call to happen.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other){

		Debug.Log ("Trigger " + gameObject.name);
		Debug.Log ("Trigger " + other.gameObject.name);

		// Destroy is deferred until after the current update, so other's name is still readable in
		// the checks below.
		Destroy(other.gameObject);

		// Names are compared exactly, and the branches are exclusive, so one contact starts at
		// most one group.
		if(other.transform.name == "crack1"){
			Debug.Log("crack1*******");
			// GameObject.Find searches only active objects, so each named particle object must
			// exist and be active; otherwise Find returns null and GetComponent throws here.
			if(!GameObject.Find ("crackParticle1").GetComponent<ParticleSystem>().isPlaying){
				GameObject.Find ("crackParticle1").GetComponent<ParticleSystem>().Play();

			}
			if(!GameObject.Find ("crackParticle2").GetComponent<ParticleSystem>().isPlaying){
				GameObject.Find ("crackParticle2").GetComponent<ParticleSystem>().Play();
			}
		}
		else if(other.transform.name == "crack2"){
			// crack2 starts particles 3, 4 and 5, which is one of the two three-system groups
			// along with crack6.
			if(!GameObject.Find ("crackParticle3").GetComponent<ParticleSystem>().isPlaying){
				GameObject.Find ("crackParticle3").GetComponent<ParticleSystem>().Play();

			}
			Debug.Log("crack2");
			if(!GameObject.Find ("crackParticle4").GetComponent<ParticleSystem>().isPlaying){
				GameObject.Find ("crackParticle4").GetComponent<ParticleSystem>().Play();
			}
			if(!GameObject.Find ("crackParticle5").GetComponent<ParticleSystem>().isPlaying){
				GameObject.Find ("crackParticle5").GetComponent<ParticleSystem>().Play();
			}
		}
		else if(other.transform.name == "crack3"){
			if(!GameObject.Find ("crackParticle6").GetComponent<ParticleSystem>().isPlaying){
				GameObject.Find ("crackParticle6").GetComponent<ParticleSystem>().Play();
				
			}
		}
		else if(other.transform.name == "crack4"){
			if(!GameObject.Find ("crackParticle7").GetComponent<ParticleSystem>().isPlaying){
				GameObject.Find ("crackParticle7").GetComponent<ParticleSystem>().Play();
			}
			if(!GameObject.Find ("crackParticle8").GetComponent<ParticleSystem>().isPlaying){
				GameObject.Find ("crackParticle8").GetComponent<ParticleSystem>().Play();
			}
		}
		else if(other.transform.name == "crack5"){
			if(!GameObject.Find ("crackParticle9").GetComponent<ParticleSystem>().isPlaying){
				GameObject.Find ("crackParticle9").GetComponent<ParticleSystem>().Play();
				
			}
		}
		else if(other.transform.name == "crack6"){
			// crack6 starts particles 10, 11 and 12; because of the isPlaying guard, a second hit
			// during playback doesn't call Play again.
			if(!GameObject.Find ("crackParticle10").GetComponent<ParticleSystem>().isPlaying){
				GameObject.Find ("crackParticle10").GetComponent<ParticleSystem>().Play();
			}

			if(!GameObject.Find ("crackParticle11").GetComponent<ParticleSystem>().isPlaying){
				GameObject.Find ("crackParticle11").GetComponent<ParticleSystem>().Play();
			}
			if(!GameObject.Find ("crackParticle12").GetComponent<ParticleSystem>().isPlaying){
				GameObject.Find ("crackParticle12").GetComponent<ParticleSystem>().Play();
			}
		}
		else if(other.transform.name == "crack7"){
			if(!GameObject.Find ("crackParticle13").GetComponent<ParticleSystem>().isPlaying){
				GameObject.Find ("crackParticle13").GetComponent<ParticleSystem>().Play();
				
			}
			if(!GameObject.Find ("crackParticle14").GetComponent<ParticleSystem>().isPlaying){
				GameObject.Find ("crackParticle14").GetComponent<ParticleSystem>().Play();
			}
		}
		else if(other.transform.name == "crack8"){
			if(!GameObject.Find ("crackParticle15").GetComponent<ParticleSystem>().isPlaying){
				GameObject.Find ("crackParticle15").GetComponent<ParticleSystem>().Play();
			}
		}
		else if(other.transform.name == "crack9"){
			if(!GameObject.Find ("crackParticle16").GetComponent<ParticleSystem>().isPlaying){
				GameObject.Find ("crackParticle16").GetComponent<ParticleSystem>().Play();
			}
		}
		else if(other.transform.name == "crack10"){
			if(!GameObject.Find ("crackParticle17").GetComponent<ParticleSystem>().isPlaying){
				GameObject.Find ("crackParticle17").GetComponent<ParticleSystem>().Play();
			}
			if(!GameObject.Find ("crackParticle18").GetComponent<ParticleSystem>().isPlaying){
				GameObject.Find ("crackParticle18").GetComponent<ParticleSystem>().Play();
			}
		}
		else if(other.transform.name == "crack11"){
			// crack11 starts 19 and 20, the last group; the particle numbers run in order across
			// the crack names with no gaps or overlaps.
			if(!GameObject.Find ("crackParticle19").GetComponent<ParticleSystem>().isPlaying){
				GameObject.Find ("crackParticle19").GetComponent<ParticleSystem>().Play();
			}
			if(!GameObject.Find ("crackParticle20").GetComponent<ParticleSystem>().isPlaying){
				GameObject.Find ("crackParticle20").GetComponent<ParticleSystem>().Play();
			}
		} 
	}

	// Update is called once per frame
	void Update () {
	
	}
}
