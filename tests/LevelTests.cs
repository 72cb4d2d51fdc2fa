/*
 * Drives scene 4 through its scripts by hand: each test builds objects with the shared scene
 * helpers, sends Start through Started, then steps Update with Frames and checks PlayerPrefs,
 * shown objects and HUD text. The tests cover the spawner showing and placing the selected car,
 * the camera easing toward its target, a run from Go to Stop to the end screen with payout and
 * best scores, and the HUD's pause, escape and flip buttons. PauseMenu.Score and Cars.Magof are
 * static, so tests set them directly to reach a state.
 */
using UnityEngine;
using Xunit;
using static Scenes;

/// <summary>
/// A level, map 2 at scene 4: car set-up, camera, the run, the HUD and the end screen.
/// </summary>
public class LevelTests : Host {

	public LevelTests() : base(4){
	}
	
	/// <summary>
	/// Sends Start and hands back the same script, so a component can be made, started and kept in
	/// one expression.
	/// </summary>
	private static T Started<T>(T script) where T : Component {
		script.gameObject.SendMessage("Start");
		return script;
	}
	
	[Fact]
	public void SpawnerShowsTheSelectedCarAtItsStartAndTheCameraFollowsIt(){
		// Index 2 picks the third car, both in spawner.cars and in the start positions below.
		PlayerPrefs.SetInt("Cars", 2);
		SmoothCamera view = MainCamera();
		Cars car = Car();
		OnPlayerPosToStart start = Make<OnPlayerPosToStart>();
		start.Player = car.gameObject;
		start.pos = new Vector2[]{ new Vector2(0, 0), new Vector2(1, 1), new Vector2(5, 2) };
		Started(start);
		Spawner spawner = Started(CarSpawner(car));
		Assert.Equal(new[]{ 2 }, Shown(spawner.cars));
		// The camera follows the transform of the shown car.
		Assert.Same(spawner.cars[2].transform, view.target);
		// The expected position (5, 2, 0) is pos[2], the entry at the selected index, with z at 0.
		Assert.Equal(new Vector3(5, 2, 0), car.transform.position);
	}
	
	[Fact]
	public void SpawnerLeavesTheCameraAloneInSceneZero(){
		// In scene 0 the spawner leaves the camera target null, unlike scene 4 in the test above.
		Application.LoadLevel(0);
		SmoothCamera view = MainCamera();
		Started(CarSpawner(Car()));
		Assert.Null(view.target);
	}
	
	[Fact]
	public void CameraZoomsAndEasesTowardItsTarget(){
		PlayerPrefs.SetInt("CamZoom", 3);
		SmoothCamera view = Started(MainCamera());
		// CamZoom is read in Start, so the size is checked before any frame runs.
		Assert.Equal(8, view.GetComponent<Camera>().orthographicSize);
		view.target = new GameObject("car").transform;
		view.target.position = new Vector3(10, 4, 0);
		view.offsetX = 2;
		view.offsetY = 1;
		Frames(1, view);
		// With the host's 0.1 s frame time one frame moves only part of the way, so x stays short
		// of the goal of 12.
		Assert.InRange(view.transform.position.x, 1, 11);
		Frames(50, view);
		// After 51 frames the camera sits at target plus offset, 10 + 2 = 12 and 4 + 1 = 5 to two
		// decimals, while z stays at -10.
		Assert.Equal(12, view.transform.position.x, 2);
		Assert.Equal(5, view.transform.position.y, 2);
		Assert.Equal(-10, view.transform.position.z);
	}
	
	[Fact]
	public void RunDrivesStopsAndEndsOnceWithRewardAndBestScore(){
		PlayerPrefs.SetInt("Money", 1000);
		MainCamera();
		Cars car = Started(Car());
		Spawner spawner = Started(CarSpawner(car));
		PauseMenu hud = Started(Hud(2));
		Rigidbody2D body = car.GetComponent<Rigidbody2D>();
		// The motors switch on in the car's frame after Go.
		spawner.Go();
		Frames(1, car, hud);
		Assert.All(car.wheels, wheel => Assert.True(wheel.useMotor));
		Assert.All(car.wheels, wheel => Assert.Equal(-800, wheel.motor.motorSpeed));
		body.velocity = new Vector2(8, 0);
		PauseMenu.Score = 100;
		// Stop cuts the motors, but the end screen waits while the body still moves at 8 units per
		// second.
		spawner.Stop();
		Frames(1, car, hud);
		Assert.All(car.wheels, wheel => Assert.False(wheel.useMotor));
		Assert.False(hud.PanelEnd.active);
		body.velocity = new Vector2(0, 0);
		// Once velocity reaches zero the run ends in this frame: the score, a reward of 13 and the
		// best scores for map 2 and overall are written.
		Frames(1, car, hud);
		Assert.True(hud.PanelEnd.active);
		Assert.Equal("100", hud.Score2.text);
		Assert.Equal("13", hud.MoneyMap.text);
		Assert.Equal(100, PlayerPrefs.GetInt("HS2"));
		Assert.Equal("100", hud.HScore.text);
		Assert.Equal(100, PlayerPrefs.GetInt("HS"));
		Assert.Equal("map 2", PlayerPrefs.GetString("HSmap"));
		// The reward reaches Money only a frame after the end screen opens: 1000 + 13 = 1013.
		Frames(1, car, hud);
		Assert.Equal(1013, PlayerPrefs.GetInt("Money"));
	}
	
	[Fact]
	public void RunDoesNotEndBeforeGoOrWhileDriving(){
		MainCamera();
		Cars car = Started(Car());
		Frames(1, car);
		// Magof marks the end of a run; it stays false before Go and right after it.
		Assert.False(Cars.Magof);
		Started(CarSpawner(car)).Go();
		Frames(1, car);
		Assert.False(Cars.Magof);
	}
	
	[Fact]
	public void EndPaysNothingAtLowScoresAndKeepsBestScores(){
		PlayerPrefs.SetInt("Money", 1000);
		PlayerPrefs.SetInt("HS2", 500);
		PlayerPrefs.SetInt("HS", 900);
		PlayerPrefs.SetString("HSmap", "map 7");
		PauseMenu hud = Started(Hud(2));
		// A score of 74 pays nothing, so Money stays 1000 and MoneyMap text is never set; it is
		// below both bests, 500 for map 2 and 900 overall, so they and HSmap stay.
		PauseMenu.Score = 74;
		// Setting Magof directly stands for a finished run without a car.
		Cars.Magof = true;
		Frames(1, hud);
		Assert.Equal(1000, PlayerPrefs.GetInt("Money"));
		Assert.Null(hud.MoneyMap.text);
		Assert.Equal("500", hud.HScore.text);
		Assert.Equal(900, PlayerPrefs.GetInt("HS"));
		Assert.Equal("map 7", PlayerPrefs.GetString("HSmap"));
		// MapMenu goes to scene 2 and Replay reloads this level, scene 4.
		hud.MapMenu();
		Assert.Equal(2, Application.loadedLevel);
		hud.Replay();
		Assert.Equal(4, Application.loadedLevel);
	}
	
	[Fact]
	public void HudPauseEscapeAndRef180(){
		PlayerPrefs.SetInt("Money", 7);
		PauseMenu hud = Started(Hud(2));
		Transform car = Car().transform;
		PauseMenu.Score = 25;
		Frames(1, hud);
		Assert.Equal("7", hud.Money.text);
		Assert.Equal("25", hud.Score1.text);
		car.localRotation = Quaternion.EulerAngles(0, 0, 3);
		// The first call resets the tilted car and hides its button; the second leaves the car
		// tilted, so the flip works only once.
		hud.Ref180();
		Assert.Equal(Quaternion.identity, car.localRotation);
		Assert.False(hud.BTNRef180.active);
		car.localRotation = Quaternion.EulerAngles(0, 0, 3);
		hud.Ref180();
		Assert.NotEqual(Quaternion.identity, car.localRotation);
		hud.OnPause();
		Assert.True(hud.PanelPause.active);
		Assert.False(hud.PanelGame.active);
		// Pause freezes time with timeScale 0 and DnPause restores 1.
		Assert.Equal(0, Time.timeScale);
		hud.DnPause();
		Assert.False(hud.PanelPause.active);
		Assert.True(hud.PanelGame.active);
		Assert.Equal(1, Time.timeScale);
		// The key stays down for both frames: the first Escape opens the pause panel and stays in
		// scene 4, the second loads the map menu, scene 2.
		Input.keyDown = KeyCode.Escape;
		Frames(1, hud);
		Assert.True(hud.PanelPause.active);
		Assert.Equal(4, Application.loadedLevel);
		Frames(1, hud);
		Assert.Equal(2, Application.loadedLevel);
	}
}
