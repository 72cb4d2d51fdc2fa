// A plain stand-in for the Unity engine's services that the game's scripts call: saved settings in
// memory, scene loading that the host follows, the frame clock, the log and the keyboard.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	/// <summary>
	/// Saved settings, kept in memory; a missing key reads 0 or "".
	/// </summary>
	public static class PlayerPrefs {
		private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		private static readonly Dictionary<string, string> strings = new Dictionary<string, string>();
		
		public static int GetInt(string key){
			return ints.TryGetValue(key, out int value) ? value : 0;
		}
		
		public static void SetInt(string key, int value){
			ints[key] = value;
		}
		
		public static string GetString(string key){
			return strings.TryGetValue(key, out string value) ? value : "";
		}
		
		public static void SetString(string key, string value){
			strings[key] = value;
		}
		
		public static void DeleteAll(){
			ints.Clear();
			strings.Clear();
		}
	}
	
	/// <summary>
	/// Loading a scene destroys the objects of the current one and records what was loaded; the host
	/// then builds the new scene's objects.
	/// </summary>
	public static class Application {
		public static int loadedLevel { get; private set; }
		public static string loadedLevelName { get; private set; }
		
		/// <summary>
		/// Writes the address to standard output, where a device would open it.
		/// </summary>
		public static void OpenURL(string url){
			Console.WriteLine("OpenURL " + url);
		}
		
		public static void LoadLevel(int index){
			GameObject.UnloadScene();
			loadedLevel = index;
			loadedLevelName = null;
		}
		
		public static void LoadLevel(string name){
			GameObject.UnloadScene();
			loadedLevelName = name;
		}
	}
	
	/// <summary>
	/// The frame clock, set by the host.
	/// </summary>
	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime;
	}
	
	/// <summary>
	/// The log, on standard output.
	/// </summary>
	public static class Debug {
		public static void Log(object message){
			Console.WriteLine(message);
		}
	}
	
	/// <summary>
	/// The keys that the game reads.
	/// </summary>
	public enum KeyCode {
		None,
		Escape
	}
	
	/// <summary>
	/// The keyboard: the host sets keyDown for one frame and sets it back to KeyCode.None after it.
	/// </summary>
	public static class Input {
		public static KeyCode keyDown = KeyCode.None;
		
		public static bool GetKeyDown(KeyCode key){
			return key == keyDown;
		}
	}
}
