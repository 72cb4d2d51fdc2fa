// A plain stand-in for the Unity engine's scene objects, written from what the game's scripts call.
// A scene is the list of live GameObjects; the host builds them, sets their fields and runs Start,
// Update and the collision and trigger handlers through SendMessage. Nothing is drawn or simulated.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	/// <summary>
	/// The base of all engine objects; false as a bool once destroyed.
	/// </summary>
	public class Object {
		public string name;
		internal bool destroyed;
		
		public static implicit operator bool(Object obj){
			return obj != null && !obj.destroyed;
		}
		
		/// <summary>
		/// Takes a GameObject, its components and its children out of the scene.
		/// </summary>
		public static void Destroy(Object obj){
			((GameObject)obj).Remove();
		}
		
		/// <summary>
		/// Copies a GameObject and its components into the scene at the position.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation){
			return ((GameObject)original).Copy(position, rotation);
		}
	}
	
	/// <summary>
	/// A part of a GameObject.
	/// </summary>
	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		
		public T GetComponent<T>(){
			return gameObject.GetComponent<T>();
		}
		
		internal Component Clone(){
			return (Component)MemberwiseClone();
		}
	}
	
	/// <summary>
	/// A component that can be switched off.
	/// </summary>
	public class Behaviour : Component {
		public bool enabled = true;
	}
	
	/// <summary>
	/// The base of the game's scripts.
	/// </summary>
	public class MonoBehaviour : Behaviour {
	}
	
	/// <summary>
	/// An object of the scene with a Transform and the components added to it.
	/// </summary>
	public class GameObject : Object {
		// The live objects of the loaded scene.
		private static readonly List<GameObject> scene = new List<GameObject>();
		private readonly List<Component> components = new List<Component>();
		
		public string tag = "Untagged";
		public bool active { get; private set; }
		public Transform transform { get; private set; }
		
		public GameObject(string name){
			this.name = name;
			active = true;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}
		
		public T AddComponent<T>() where T : Component, new(){
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		
		/// <summary>
		/// The first component that is a T, or null.
		/// </summary>
		public T GetComponent<T>(){
			foreach(Component component in components){
				if(component is T found){
					return found;
				}
			}
			return default(T);
		}
		
		public void SetActive(bool value){
			active = value;
		}
		
		public static GameObject FindGameObjectWithTag(string tag){
			return scene.Find(gameObject => gameObject.tag == tag);
		}
		
		public static GameObject[] FindGameObjectsWithTag(string tag){
			return scene.FindAll(gameObject => gameObject.tag == tag).ToArray();
		}
		
		/// <summary>
		/// Calls the method of that name, private ones included, on each component that has it; the
		/// value is passed to a method that takes one argument.
		/// </summary>
		public void SendMessage(string methodName, object value = null){
			foreach(Component component in components.ToArray()){
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if(method != null){
					method.Invoke(component, method.GetParameters().Length == 0 ? null : new object[]{ value });
				}
			}
		}
		
		internal GameObject Copy(Vector3 position, Quaternion rotation){
			GameObject copy = new GameObject(name + "(Clone)");
			copy.tag = tag;
			copy.active = active;
			foreach(Component component in components){
				if(!(component is Transform)){
					Component clone = component.Clone();
					clone.gameObject = copy;
					copy.components.Add(clone);
				}
			}
			copy.transform.position = position;
			copy.transform.localRotation = rotation;
			return copy;
		}
		
		internal void Remove(){
			scene.Remove(this);
			destroyed = true;
			foreach(Component component in components){
				component.destroyed = true;
			}
			foreach(GameObject child in scene.FindAll(other => ReferenceEquals(other.transform.parent, transform))){
				child.Remove();
			}
		}
		
		/// <summary>
		/// Destroys every object of the scene, as loading another scene does.
		/// </summary>
		internal static void UnloadScene(){
			foreach(GameObject gameObject in scene.ToArray()){
				gameObject.Remove();
			}
		}
	}
	
	/// <summary>
	/// Position and rotation; the position is kept relative to the parent, without its rotation.
	/// </summary>
	public class Transform : Component {
		private Transform parentTransform;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		
		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}
		
		/// <summary>
		/// A new parent keeps the world position.
		/// </summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				parentTransform = value;
				position = world;
			}
		}
	}
}
