// The start: plays the engine's part for one play-through. It builds the objects that each scene
// would hold with the game's own scripts, runs Start and frames, presses the buttons, delivers the
// collisions, and prints what the game shows after each step.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using static Scenes;

// Each frame counts as 0.1 s. The drive loop moves the car by velocity times this, so 12 units a
// second over ten frames carries it 12 units.
Time.deltaTime = 0.1f;

// Main menu, scene 1, on a fresh install.
Application.LoadLevel(1);
MainMenu menu = Menu();
// BGMSound.Start takes the AudioSource from its own object, so the source is made first and the
// script is added beside it.
AudioSource music = Make<AudioSource>();
music.gameObject.AddComponent<BGMSound>();
Text label = Make<Text>();
RUSENG language = label.gameObject.AddComponent<RUSENG>();
language.RusText = "Играть";
language.EngText = "Play";
// On a fresh install the "BGM" key reads 0, so BGMSound's Start begins the music.
Frame(true, menu, music, language);
// A missing "Cars" key reads 0; adding 1 shows the saved index as a car number.
Console.WriteLine($"Main menu: money {menu.monetText.text}, car {PlayerPrefs.GetInt("Cars") + 1} shown, music playing {music.isPlaying}, button '{label.text}'");
menu.MoneySet();
Frame(false, menu);
Console.WriteLine($"MoneySet: money {menu.monetText.text}");
menu.Car2();
Frame(false, menu);
Console.WriteLine($"Car2: money {menu.monetText.text}, car 2 owned {PlayerPrefs.GetInt("Cars2") == 1}, car {PlayerPrefs.GetInt("Cars") + 1} selected");
menu.Car2();
Console.WriteLine($"Car2 again: car {PlayerPrefs.GetInt("Cars") + 1} selected, its body shown {menu.cars[1].active}");
menu.BGMoff();
Console.WriteLine($"BGMoff: music playing {music.isPlaying}, 'music on' button shown {menu.BGMOff.active}");
menu.Rus();
Frame(false, language);
Console.WriteLine($"Rus: button '{label.text}'");
menu.onRewardedVideoLoaded();
Console.WriteLine($"Rewarded video loaded: 2k icon shown {menu.icon2k.active}");
menu.onRewardedVideoShown();
Frame(false, menu);
Console.WriteLine($"Rewarded video shown: money {menu.monetText.text}, 2k icon shown {menu.icon2k.active}");
menu.StartGame();
Console.WriteLine($"StartGame: scene {Application.loadedLevel}");

// Map menu, scene 2.
MapMenu maps = Maps();
maps.Map2();
Frame(false, maps);
Console.WriteLine($"Map2: money {maps.Money.text}, map 2 owned {PlayerPrefs.GetInt("Map2") == 1}");
maps.Map2();
// This prints null unless a level was loaded by name after the last load by index, since
// LoadLevel(int) clears the name.
Console.WriteLine($"Map2 again: loads {Application.loadedLevelName}");

// Map 2, scene 4: camera, car, HUD, a stick figure and a TNT crate.
Application.LoadLevel(4);
SmoothCamera view = MainCamera();
view.offsetX = 3;
Cars car = Car();
Rigidbody2D carBody = car.GetComponent<Rigidbody2D>();
// The ten hidden bodies are children of the car's transform, so they keep their offset as the car
// moves and are removed with it.
Spawner spawner = CarSpawner(car);
OnPlayerPosToStart start = Make<OnPlayerPosToStart>();
start.Player = car.gameObject;
start.pos = Enumerable.Range(0, 10).Select(i => new Vector2(-20, 1 + i)).ToArray();
PauseMenu hud = Hud(2);
ignore figure = Figure();
RagDoll[] limbs = figure.kk.Select(part => part.GetComponent<RagDoll>()).ToArray();
TNT crate = Make<TNT>();
crate.Health = 10;
(crate.boom, crate.boomsound) = (Hidden(1)[0], Hidden(1)[0]);
Frame(true, new Component[]{ view, car, spawner, start, hud, figure }.Concat(limbs).ToArray());
Console.WriteLine($"Level: car {PlayerPrefs.GetInt("Cars") + 1} at x {car.transform.position.x}, its body shown {spawner.cars[1].active}, camera follows it {ReferenceEquals(view.target, spawner.cars[1].transform)}, zoom {view.GetComponent<Camera>().orthographicSize}");

spawner.Go();
// Nothing simulates physics, so the host sets the velocity and moves the car itself.
carBody.velocity = new Vector2(12, 0);
for(int frame=0; frame < 10; frame++){
	// Each pass adds 12 × 0.1 = 1.2 to x. The camera is updated after the car, so it sees the new
	// position.
	car.transform.position = car.transform.position + new Vector3(carBody.velocity.x * Time.deltaTime, 0, 0);
	Frame(false, car, view, hud);
}
Console.WriteLine($"Go: wheel motors on {car.wheels.All(wheel => wheel.useMotor)} at speed {car.wheels[0].motor.motorSpeed}, car at x {car.transform.position.x:0.0}, camera at x {view.transform.position.x:0.0}");
figure.gameObject.SendMessage("OnTriggerEnter2D", car.GetComponent<Collider2D>());
// Limb i leaves at 12 + 2i, from 12 for the head to 32 for the last leg.
for(int i=0; i < limbs.Length; i++){
	limbs[i].GetComponent<Rigidbody2D>().velocity = new Vector2(12 + 2 * i, 0);
}
Frame(false, limbs);
foreach(RagDoll limb in limbs){
	limb.gameObject.SendMessage("OnCollisionExit2D", new Collision2D(car.gameObject));
}
crate.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(car.gameObject));
Frame(false, new Component[]{ hud }.Concat(limbs).ToArray());
// The bool conversion of Object turns false once the crate is destroyed.
Console.WriteLine($"Hits: figure falling {figure.firstDmg}, score {hud.Score1.text}, limbs turned to meat {limbs.Count(limb => limb.meat.active)}, crate left {(bool)crate}");

spawner.Stop();
// A speed of 4 is above the 0.1 rest threshold in Cars.Update, so this frame cannot end the run;
// the zero velocity set next meets it.
carBody.velocity = new Vector2(4, 0);
// The car comes before the HUD, so whatever the car's Update sets is in place for the HUD's Update
// in the same frame.
Frame(false, car, hud);
Console.WriteLine($"Stop: wheel motors on {car.wheels.Any(wheel => wheel.useMotor)}, end panel {hud.PanelEnd.active}");
carBody.velocity = new Vector2(0, 0);
Frame(false, car, hud);
Console.WriteLine($"At rest: end panel {hud.PanelEnd.active}, score {hud.Score2.text}, money paid {hud.MoneyMap.text}, best {hud.HScore.text}, money {PlayerPrefs.GetInt("Money")}");

// One frame of Update on each live script, after Start where the scene has just loaded.
static void Frame(bool starting, params Component[] scripts){
	// Every Start runs before any Update, as in a scene's first frame.
	if(starting){
		foreach(Component script in scripts){
			// SendMessage reaches every component of the object, so two listed scripts on one
			// object would each be run twice.
			script.gameObject.SendMessage("Start");
		}
	}
	// Destroyed scripts, such as a removed limb, are skipped through Object's bool conversion;
	// Start is not filtered this way.
	foreach(Component script in scripts.Where(script => script)){
		script.gameObject.SendMessage("Update");
	}
}
