/*
 * Each frame eases the camera toward centring the target plus offsetX and offsetY, using
 * SmoothDamp with velocity kept between frames.
 */
using UnityEngine;

public class SmoothCamera : MonoBehaviour {
	public Transform target;
	public float offsetX;
	public float offsetY;
	public float dampTime = 0.15f;
	private Vector3 velocity = Vector3.zero;

	void Update() {
		if (target) {
			
			Vector3 viewPos = GetComponent<Camera>().WorldToViewportPoint(new Vector3(target.position.x, target.position.y+0.75f, target.position.z)); 

			// Gap from the viewport centre at the target's depth to the offset target; moving the
			// camera by it centres the target.
			Vector3 delta = new Vector3(target.position.x+offsetX, target.position.y+offsetY, target.position.z) - GetComponent<Camera>().ViewportToWorldPoint(new Vector3(0.5f, 0.5f, viewPos.z));
			
			Vector3 destination = transform.position + delta;
			
			transform.position = Vector3.SmoothDamp(transform.position, destination, ref velocity, dampTime);
			
		}
		
	}
	
}
