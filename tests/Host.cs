using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, as in the engine, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the engine's part for the tests: a fresh install and an empty scene for each test, frames,
/// and what the game prints.
/// </summary>
public abstract class Host {

	protected Host(int level){
		PlayerPrefs.DeleteAll();
		Application.LoadLevel(level);
		Time.timeScale = 1;
		Time.deltaTime = 0.1f;
		Input.keyDown = KeyCode.None;
	}
	
	/// <summary>
	/// The indexes of the objects that are shown.
	/// </summary>
	protected static int[] Shown(GameObject[] objects){
		return Enumerable.Range(0, objects.Length).Where(i => objects[i].active).ToArray();
	}
	
	protected static void Frames(int count, params Component[] scripts){
		for(int frame=0; frame < count; frame++){
			foreach(Component script in scripts){
				script.gameObject.SendMessage("Update");
			}
		}
	}
	
	protected static string Printed(Action action){
		TextWriter before = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try{
			action();
		}
		finally{
			Console.SetOut(before);
		}
		return output.ToString();
	}
}
