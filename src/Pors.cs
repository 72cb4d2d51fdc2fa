/*
 * Moves the object up and down between down2.y and up2.y at speed units per second, turning at
 * each bound. Only the y components of up2 and down2 are used.
 */
using UnityEngine;

public class Pors : MonoBehaviour {

	public bool up;
	public bool down;
	public Vector3 up2;
	public Vector3 down2;
	public int speed;
	
	private void Start(){
		// Starts at the bound opposite its direction, so an upward mover begins at the bottom.
		if(up){
			transform.localPosition = new Vector3(transform.localPosition.x,down2.y,transform.localPosition.z);
		}
		if(down){
			transform.localPosition = new Vector3(transform.localPosition.x,up2.y,transform.localPosition.z);
		}
	}
	
	private void Update(){
		if(up){
			transform.localPosition = new Vector3(transform.localPosition.x,transform.localPosition.y+speed*Time.deltaTime,transform.localPosition.z);
		}
		if(down){
			transform.localPosition = new Vector3(transform.localPosition.x,transform.localPosition.y-speed*Time.deltaTime,transform.localPosition.z);
		}
		// These checks run after the move, so the object can pass a bound by one frame's step
		// before it turns.
		if(transform.localPosition.y >= up2.y){
			up = false;
			down = true;
		}
		if(transform.localPosition.y <= down2.y){
			down = false;
			up = true;
		}
	}
	
}
