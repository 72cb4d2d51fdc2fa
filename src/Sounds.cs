/*
 * Plays a collision sound from this object's AudioSource when its own Rigidbody2D moves fast
 * enough, choosing the clip by the other object's tag.
 */
using UnityEngine;

public class Sounds : MonoBehaviour 
{
	private 
		AudioSource carSound;

	public 
		AudioClip Met,//звук с металлом
					Stick;//крики

	void Start ()
	{
		carSound = GetComponent<AudioSource>();
	}
	
	void OnCollisionEnter2D(Collision2D coll) //реакция на столкновения
	{
		// Excluded for the object named Katalka; needs speed above 3, against above 5 for Stick
		// below.
		if (coll.gameObject.tag == "Ground" && gameObject.name!="Katalka") {
			if (GetComponent<Rigidbody2D>().velocity.magnitude > 3){
				carSound.clip = Met;
				carSound.Play();
			}
		}
		if (coll.gameObject.tag == "StickmanSound"){//звук мяса
			if (GetComponent<Rigidbody2D>().velocity.magnitude > 5){
				carSound.clip = Stick;
				carSound.Play();
			}
		}
    }
}
