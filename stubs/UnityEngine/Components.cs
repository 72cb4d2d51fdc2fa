// A plain stand-in for the Unity engine's physics, camera, sprite and sound components. There is no
// physics, rendering or sound output: bodies keep the velocity the host gives them, the host
// delivers collisions and triggers, and a sound only records that it plays.
using System.Collections.Generic;

namespace UnityEngine {

	/// <summary>
	/// A body's velocity and whether physics moves it.
	/// </summary>
	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public bool isKinematic;
	}
	
	/// <summary>
	/// A joint that holds two bodies together while enabled.
	/// </summary>
	public class HingeJoint2D : Behaviour {
	}
	
	/// <summary>
	/// A wheel's speed and the torque it may use to reach it.
	/// </summary>
	public struct JointMotor2D {
		public float motorSpeed;
		public float maxMotorTorque;
	}
	
	/// <summary>
	/// A joint that holds a wheel and turns it with its motor while useMotor is set.
	/// </summary>
	public class WheelJoint2D : Behaviour {
		public bool useMotor;
		public JointMotor2D motor;
	}
	
	/// <summary>
	/// A body's shape, with the colliders it ignores.
	/// </summary>
	public class Collider2D : Behaviour {
		internal readonly HashSet<Collider2D> ignored = new HashSet<Collider2D>();
	}
	
	/// <summary>
	/// A contact, as the host hands it to OnCollisionEnter2D and OnCollisionExit2D.
	/// </summary>
	public class Collision2D {
		public GameObject gameObject { get; private set; }
		
		public Collision2D(GameObject gameObject){
			this.gameObject = gameObject;
		}
	}
	
	/// <summary>
	/// Which pairs of colliders do not touch.
	/// </summary>
	public static class Physics2D {
		public static void IgnoreCollision(Collider2D collider1, Collider2D collider2){
			collider1.ignored.Add(collider2);
			collider2.ignored.Add(collider1);
		}
		
		public static bool GetIgnoreCollision(Collider2D collider1, Collider2D collider2){
			return collider1.ignored.Contains(collider2);
		}
	}
	
	/// <summary>
	/// An orthographic camera looking along z; main is the one tagged "MainCamera".
	/// </summary>
	public class Camera : Behaviour {
		public float orthographicSize = 5;
		public float aspect = 16f / 9f;
		
		public static Camera main {
			get { return GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>(); }
		}
		
		/// <summary>
		/// (0,0) is the view's bottom left and (1,1) its top right; z is the depth from the camera.
		/// </summary>
		public Vector3 WorldToViewportPoint(Vector3 position){
			Vector3 from = position - transform.position;
			return new Vector3(from.x / (2 * orthographicSize * aspect) + 0.5f, from.y / (2 * orthographicSize) + 0.5f, from.z);
		}
		
		public Vector3 ViewportToWorldPoint(Vector3 position){
			Vector3 from = new Vector3((position.x - 0.5f) * 2 * orthographicSize * aspect, (position.y - 0.5f) * 2 * orthographicSize, position.z);
			return transform.position + from;
		}
	}
	
	/// <summary>
	/// An image.
	/// </summary>
	public class Sprite : Object {
	}
	
	/// <summary>
	/// Shows a sprite in a colour.
	/// </summary>
	public class SpriteRenderer : Component {
		public Color color;
		public Sprite sprite;
	}
	
	/// <summary>
	/// A sound.
	/// </summary>
	public class AudioClip : Object {
	}
	
	/// <summary>
	/// Plays its clip; without sound output it only records that it plays.
	/// </summary>
	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		
		public void Play(){
			isPlaying = true;
		}
		
		public void Stop(){
			isPlaying = false;
		}
	}
}
