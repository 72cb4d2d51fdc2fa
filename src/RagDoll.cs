/*
 * Models one ragdoll body part that takes damage and adds to PauseMenu.Score when hit hard. Update
 * stores the part's own speed in velosity, and collision exits use it for scoring and damage. When
 * health reaches 0, the part is replaced by meat. About one second after a hit, the dmg timer can
 * break the hinge and swap in a broken sprite.
 */
using UnityEngine;

public class RagDoll : MonoBehaviour {

	public Rigidbody2D rb;
	public HingeJoint2D hg;
	public GameObject go;
	
	public float velosity;
	
	public float i;
	
	public bool isHead;
	public bool isHend1;
	public bool isHend2;
	public bool isBody;
	public bool isLeg1;
	public bool isLeg2;
	
	public int CarCount;
	public int ScoreCarCount;
	
	
	public GameObject meat;
	public GameObject udar;
	public GameObject kishki;
	public GameObject udar2;
	
	public Sprite part1;
	public Sprite part2;
	
	public bool dmg;
	
	public bool isBlood;
	
	public int health;
	public int myVelosity;
	
	/// <summary>
	/// ScoreCarCount adds 5 for each step of CarCount above 1, so CarCount 4 gives 15. Values
	/// outside 1 to 10 keep the inspector value.
	/// </summary>
	private void Start(){
		rb = GetComponent<Rigidbody2D>();
		hg = GetComponent<HingeJoint2D>();
		go = this.gameObject;
		if(CarCount == 1){
			ScoreCarCount = 0;
		}
		if(CarCount == 2){
			ScoreCarCount = 5;
		}
		if(CarCount == 3){
			ScoreCarCount = 10;
		}
		if(CarCount == 4){
			ScoreCarCount = 15;
		}
		if(CarCount == 5){
			ScoreCarCount = 20;
		}
		if(CarCount == 6){
			ScoreCarCount = 25;
		}
		if(CarCount == 7){
			ScoreCarCount = 30;
		}
		if(CarCount == 8){
			ScoreCarCount = 35;
		}
		if(CarCount == 9){
			ScoreCarCount = 40;
		}
		if(CarCount == 10){
			ScoreCarCount = 45;
		}
	}
	
	
	private void OnCollisionExit2D(Collision2D coll){
		if(coll.gameObject.tag == "Player" || coll.gameObject.tag == "Pacman"){
	  if(isBlood){
		// For isBlood parts, the other body's speed decides scoring and damage. Above 7 it spawns
		// the udar effect instead of udar2.
		if(coll.gameObject.GetComponent<Rigidbody2D>().velocity.magnitude >= 3){
			PauseMenu.Score += (int)velosity+ScoreCarCount;
			health -= (int)coll.gameObject.GetComponent<Rigidbody2D>().velocity.magnitude;
			if(coll.gameObject.GetComponent<Rigidbody2D>().velocity.magnitude > 7){
					GameObject.Instantiate(udar, transform.position, Quaternion.identity);
				}
				else{
					GameObject.Instantiate(udar2, transform.position, Quaternion.identity);
				}
		}
	  }
	}
		// This branch runs on every collision exit, whatever the other object's tag. Example:
		// velosity 8.6 on a head part with ScoreCarCount 15 adds 8+15 = 23 to Score and takes 8
		// from health. velosity holds the speed read in the last Update.
		if(velosity >= 3){
			
			if(isBlood){
				if(velosity > 7){
					GameObject.Instantiate(udar, transform.position, Quaternion.identity);
				}
				else{
					GameObject.Instantiate(udar2, transform.position, Quaternion.identity);
				}
			}
			if(isHead){
				PauseMenu.Score += (int)velosity+ScoreCarCount;
				health -= (int)velosity;
				dmg = true;
			}
			if(isHend1){
				PauseMenu.Score += (int)velosity+ScoreCarCount;
				health -= (int)velosity;
				dmg = true;
			}
			if(isHend2){
				health -= (int)velosity;
				dmg = true;
				PauseMenu.Score += (int)velosity+ScoreCarCount;
			}
			if(isLeg1){
				health -= (int)velosity;
				dmg = true;
				PauseMenu.Score += (int)velosity+ScoreCarCount;
			}
			if(isLeg2){
				health -= (int)velosity;
				dmg = true;
				PauseMenu.Score += (int)velosity+ScoreCarCount;
			}
			if(isBody){
				health -= (int)velosity;
				dmg = true;
				PauseMenu.Score += (int)velosity+ScoreCarCount;
			}
			
	
		}
	}
	
	private void Update(){
		velosity = rb.velocity.magnitude;
		// Meat is unparented first so it is not destroyed along with this object.
		if(health <= 0){
			meat.SetActive(true);
			meat.transform.parent = null;
			Destroy(this.gameObject);
		}
		if(dmg == true){
			// About one second after a hit, the colour is reset. If the part is still at least
			// myVelosity fast and health is 30 or less, it loses its hinge and shows part1. A body
			// part also reveals kishki.
			i+=1*Time.deltaTime;
			if(i>1){
				dmg = false;
				i=0;
				go.GetComponent<SpriteRenderer>().color = new Color(255,255,255);
				if(velosity >= myVelosity && health <= 30){
					hg.enabled = false;
					go.GetComponent<SpriteRenderer>().sprite = part1;
					if(isBody){
						kishki.SetActive(true);
					}
				}
			}
		}
		
	}
	
}
