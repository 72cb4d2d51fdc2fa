/*
 * Checks the map menu of scene 2: Update shows the balance, Map n buys a locked map for (n - 1) *
 * 1000 without loading it, a second call loads the scene Map n, Map1 loads directly and BakTomenu
 * returns to scene 1.
 */
using UnityEngine;
using Xunit;
using static Scenes;

/// <summary>
/// The map menu, scene 2.
/// </summary>
public class MapMenuTests : Host {

	public MapMenuTests() : base(2){
	}
	
	[Fact]
	public void MapsAreBoughtThenLoaded(){
		MapMenu menu = Maps();
		PlayerPrefs.SetInt("Money", 42);
		Frames(1, menu);
		Assert.Equal("42", menu.Money.text);
		menu.Map1();
		Assert.Equal("Map1", Application.loadedLevelName);
		for(int n=2; n <= 10; n++){
			PlayerPrefs.SetInt("Money", 10000 + n * 1000);
			menu.gameObject.SendMessage("Map" + n);
			Assert.Equal(11000, PlayerPrefs.GetInt("Money"));
			Assert.Equal(1, PlayerPrefs.GetInt("Map" + n));
			Assert.Equal("Map" + (n - 1), Application.loadedLevelName);
			menu.gameObject.SendMessage("Map" + n);
			Assert.Equal("Map" + n, Application.loadedLevelName);
		}
		menu.BakTomenu();
		Assert.Equal(1, Application.loadedLevel);
	}
	
	[Fact]
	public void ShortBalanceBuysNoMap(){
		PlayerPrefs.SetInt("Money", 8999);
		Maps().Map10();
		Assert.Equal(8999, PlayerPrefs.GetInt("Money"));
		Assert.Equal(0, PlayerPrefs.GetInt("Map10"));
		// A failed purchase loads no scene, so the level name is still unset.
		Assert.Null(Application.loadedLevelName);
	}
}
