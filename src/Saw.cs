/*
 * Switches the saw to its bloody sprite and plays sawsound when it hits a StickmanSound-tagged
 * body while its own speed is above 3. Every such hit restarts the clip.
 */
using UnityEngine;

public class Saw : MonoBehaviour {

	private AudioSource Sound;
	public AudioClip sawsound;
	public Sprite bloodsaw;
	
	private void Start(){
		Sound = GetComponent<AudioSource>();
	}
	
	
	private void OnCollisionEnter2D (Collision2D coll){
		if(coll.gameObject.tag == "StickmanSound"){
		if(GetComponent<Rigidbody2D>().velocity.magnitude > 3){
			GetComponent<SpriteRenderer>().sprite = bloodsaw;
			Sound.clip = sawsound;
			Sound.Play();
		}
		}
	}
}
