using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the objects that the game's scenes hold, with their inspector fields set, for the start
/// and the tests. Start is left to the host's first frame.
/// </summary>
public static class Scenes {

	/// <summary>
	/// A new object with the tag and a component T.
	/// </summary>
	public static T Make<T>(string tag = "Untagged") where T : Component, new(){
		GameObject obj = new GameObject(typeof(T).Name);
		obj.tag = tag;
		return obj.AddComponent<T>();
	}
	
	/// <summary>
	/// Objects that start hidden: panels, car bodies and prefabs.
	/// </summary>
	public static GameObject[] Hidden(int count){
		GameObject[] objects = new GameObject[count];
		for(int i=0; i < count; i++){
			objects[i] = new GameObject("hidden");
			objects[i].SetActive(false);
		}
		return objects;
	}
	
	/// <summary>
	/// The main menu; car N costs (N-1)*1000.
	/// </summary>
	public static MainMenu Menu(){
		MainMenu menu = Make<MainMenu>();
		menu.monetText = Make<Text>();
		GameObject[] panels = Hidden(6);
		(menu.panelSettings, menu.panelCars, menu.panelRateUs) = (panels[0], panels[1], panels[2]);
		(menu.icon2k, menu.BGMON, menu.BGMOff) = (panels[3], panels[4], panels[5]);
		menu.cars = Hidden(10);
		menu.CarCost = Enumerable.Range(0, 10).Select(i => i * 1000).ToArray();
		return menu;
	}
	
	/// <summary>
	/// The map menu; map N costs (N-1)*1000.
	/// </summary>
	public static MapMenu Maps(){
		MapMenu maps = Make<MapMenu>();
		maps.Money = Make<Text>();
		maps.MapCost = Enumerable.Range(0, 10).Select(i => i * 1000).ToArray();
		return maps;
	}
	
	public static SmoothCamera MainCamera(){
		SmoothCamera view = Make<SmoothCamera>("MainCamera");
		view.gameObject.AddComponent<Camera>();
		view.gameObject.AddComponent<ZoomCamera>();
		view.transform.position = new Vector3(0, 0, -10);
		return view;
	}
	
	/// <summary>
	/// The player's car with two wheel joints.
	/// </summary>
	public static Cars Car(){
		Cars car = Make<Cars>("Player");
		car.gameObject.AddComponent<Rigidbody2D>();
		car.gameObject.AddComponent<Collider2D>();
		car.wheels = new WheelJoint2D[]{ car.gameObject.AddComponent<WheelJoint2D>(), car.gameObject.AddComponent<WheelJoint2D>() };
		car.speed = -800;
		car.torque = 1000;
		return car;
	}
	
	/// <summary>
	/// The spawner with the car's ten bodies.
	/// </summary>
	public static Spawner CarSpawner(Cars car){
		Spawner spawner = Make<Spawner>();
		spawner.cars = Hidden(10);
		foreach(GameObject body in spawner.cars){
			body.transform.parent = car.transform;
		}
		return spawner;
	}
	
	public static PauseMenu Hud(int myMap){
		PauseMenu hud = Make<PauseMenu>();
		hud.Score1 = Make<Text>();
		hud.Score2 = Make<Text>();
		hud.HScore = Make<Text>();
		hud.MoneyMap = Make<Text>();
		hud.Money = Make<Text>();
		GameObject[] panels = Hidden(4);
		(hud.PanelEnd, hud.PanelPause, hud.PanelGame, hud.BTNRef180) = (panels[0], panels[1], panels[2], panels[3]);
		hud.myMap = myMap;
		return hud;
	}
	
	/// <summary>
	/// A stick figure held still until touched: head, two torso parts, four hands and four legs, each
	/// with its meat inside and the blood it spawns.
	/// </summary>
	public static ignore Figure(){
		ignore figure = Make<ignore>();
		GameObject[] blood = Hidden(2);
		figure.kk = new Transform[11];
		for(int i=0; i < 11; i++){
			RagDoll limb = Make<RagDoll>("Stickman");
			limb.gameObject.AddComponent<Rigidbody2D>().isKinematic = true;
			limb.gameObject.AddComponent<HingeJoint2D>();
			limb.gameObject.AddComponent<SpriteRenderer>();
			limb.gameObject.AddComponent<Collider2D>();
			(limb.isHead, limb.isBody, limb.isHend1, limb.isLeg1) = (i == 0, i == 1 || i == 2, i >= 3 && i <= 6, i >= 7);
			(limb.meat, limb.kishki, limb.udar, limb.udar2, limb.part1) = (Hidden(1)[0], Hidden(1)[0], blood[0], blood[1], new Sprite());
			limb.meat.transform.parent = limb.transform;
			(limb.health, limb.myVelosity, limb.CarCount, limb.isBlood) = (30, 4, 2, true);
			figure.kk[i] = limb.transform;
		}
		Transform[] parts = figure.kk;
		(figure.Head, figure.body1, figure.body2, figure.hend1, figure.hend2, figure.Bhend1) = (parts[0], parts[1], parts[2], parts[3], parts[4], parts[5]);
		(figure.Bhend2, figure.leg1, figure.leg2, figure.Bleg1, figure.Bleg2) = (parts[6], parts[7], parts[8], parts[9], parts[10]);
		return figure;
	}
}
