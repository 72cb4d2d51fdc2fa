// A plain stand-in for the Unity engine's vectors, rotations and colours: the arithmetic that the
// game's scripts call.
using System;

namespace UnityEngine {

	/// <summary>
	/// A 2D vector, such as a Rigidbody2D's velocity.
	/// </summary>
	public struct Vector2 {
		public float x;
		public float y;
		
		public Vector2(float x, float y){
			this.x = x;
			this.y = y;
		}
		
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y); } }
		
		public static implicit operator Vector3(Vector2 v){
			return new Vector3(v.x, v.y, 0);
		}
	}
	
	/// <summary>
	/// A 3D vector, such as a position.
	/// </summary>
	public struct Vector3 {
		public float x;
		public float y;
		public float z;
		
		public static readonly Vector3 zero = new Vector3(0, 0, 0);
		
		public Vector3(float x, float y, float z){
			this.x = x;
			this.y = y;
			this.z = z;
		}
		
		public static Vector3 operator +(Vector3 a, Vector3 b){
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}
		
		public static Vector3 operator -(Vector3 a, Vector3 b){
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}
		
		public static Vector3 operator *(Vector3 a, float d){
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}
		
		/// <summary>
		/// Moves toward target as a critically damped spring that takes about smoothTime to arrive,
		/// over this frame's Time.deltaTime; velocity carries the spring's speed between frames.
		/// </summary>
		public static Vector3 SmoothDamp(Vector3 current, Vector3 target, ref Vector3 velocity, float smoothTime){
			float omega = 2f / smoothTime;
			float t = Time.deltaTime;
			float decay = (float)Math.Exp(-omega * t);
			// With gap c = current - target and speed v: the gap becomes (c + (v + omega*c)*t)*decay
			// and the speed (v - omega*(v + omega*c)*t)*decay.
			Vector3 gap = current - target;
			Vector3 push = (velocity + gap * omega) * t;
			velocity = (velocity - push * omega) * decay;
			return target + (gap + push) * decay;
		}
	}
	
	/// <summary>
	/// A rotation as a unit quaternion.
	/// </summary>
	public struct Quaternion {
		public float x;
		public float y;
		public float z;
		public float w;
		
		public static readonly Quaternion identity = new Quaternion(0, 0, 0, 1);
		
		public Quaternion(float x, float y, float z, float w){
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}
		
		/// <summary>
		/// The rotation by z radians about z, then x about x, then y about y.
		/// </summary>
		public static Quaternion EulerAngles(float x, float y, float z){
			float cx = (float)Math.Cos(x / 2), sx = (float)Math.Sin(x / 2);
			float cy = (float)Math.Cos(y / 2), sy = (float)Math.Sin(y / 2);
			float cz = (float)Math.Cos(z / 2), sz = (float)Math.Sin(z / 2);
			return new Quaternion(sx * cy * cz + cx * sy * sz, cx * sy * cz - sx * cy * sz, cx * cy * sz - sx * sy * cz, cx * cy * cz + sx * sy * sz);
		}
	}
	
	/// <summary>
	/// A colour from red, green, blue and alpha.
	/// </summary>
	public struct Color {
		public float r;
		public float g;
		public float b;
		public float a;
		
		public Color(float r, float g, float b){
			this.r = r;
			this.g = g;
			this.b = b;
			a = 1;
		}
	}
}
