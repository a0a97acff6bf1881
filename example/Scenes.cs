// The host's part, on the stand-in engine in stubs/: Unity would load each scene from its file and run
// its scripts. Here each scene's objects are built from the game's own classes and wired as the scene
// would wire them (the scenes themselves are not written), and the host says when colliders touch,
// as physics is not rebuilt.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	public static GameObject Inactive(string name)
	{
		var gameObject = new GameObject(name);
		gameObject.SetActive(false);
		return gameObject;
	}

	public static ManuSceneScript Menu()
	{
		Application.LoadLevel("ManuScene");
		return new GameObject("menu").AddComponent<ManuSceneScript>();
	}

	/// <summary>The level select, with the ad object and one lock over each level.</summary>
	public static LevelsScript LevelSelect()
	{
		Application.LoadLevel("LevelSelection");
		new GameObject("admob") { tag = "Admob" }.AddComponent<AdmobAds>();
		var select = new GameObject("levels").AddComponent<LevelsScript>();
		Inactive("loading").transform.parent = select.transform;
		select.levels = new GameObject[10];
		for (int i = 0; i < 10; i++)
			select.levels[i] = new GameObject("lock" + (i + 1));
		return select;
	}
}

/// <summary>What each level holds: the states object with its panels and countdown, the car and its
/// camera, the rickshaw's right door and the camera that follows a passenger.</summary>
public class Level
{
	public readonly GAMEStates states;
	public readonly timerscript timer;
	public readonly GameObject car, mainCamera, door, passengerCam;

	public Level(string scene)
	{
		Application.LoadLevel(scene);
		var gameStates = new GameObject("GAMEStates");
		states = gameStates.AddComponent<GAMEStates>();
		states.failed = Scenes.Inactive("failed");
		states.pause = Scenes.Inactive("pause");
		states.complete = Scenes.Inactive("complete");
		// The level starts unpaused and undamaged, as the panels' buttons leave it.
		states.resetvalue();
		timer = gameStates.AddComponent<timerscript>();
		timer.timetext = new GameObject("time").AddComponent<Text>();
		timer.time = 120;
		car = new GameObject("rickshaw") { tag = "Player" };
		car.AddComponent<RCCCarControllerV2>();
		car.AddComponent<Rigidbody>();
		car.AddComponent<BoxCollider>();
		mainCamera = new GameObject("Main Camera");
		mainCamera.AddComponent<RCCCarCamera>();
		mainCamera.AddComponent<RCCCamManager>();
		door = new GameObject("RightDoor") { tag = "RightDoor" };
		door.AddComponent<BoxCollider>();
		passengerCam = Scenes.Inactive("passenger camera");
	}

	/// <summary>A passenger waiting beside the road, with its seat tagged "Seat" plus the number.</summary>
	public OneToOneWalkTowardGate Passenger(int seatNumber, string tag)
	{
		new GameObject("Seat" + seatNumber) { tag = "Seat" + seatNumber }.transform.position = new Vector3(seatNumber, 1, 0);
		var passenger = new GameObject("passenger" + seatNumber) { tag = tag };
		passenger.transform.position = new Vector3(4, 0, seatNumber);
		passenger.AddComponent<CharacterController>();
		passenger.AddComponent<Animator>();
		var walk = passenger.AddComponent<OneToOneWalkTowardGate>();
		walk.seatNumber = seatNumber;
		walk.walkSpeed = 2;
		walk.sittingSpeed = 10;
		walk.seats = door.transform;
		walk.rikshaw = car;
		walk.cam = passengerCam;
		return walk;
	}
}

/// <summary>A pick-up stop with two passengers, then a drop-off stop, and the arrow between them.</summary>
public class Level1 : Level
{
	public readonly OneToOneParkPick pick;
	public readonly OneToOneParkDrop drop;
	public readonly OneToOneLookAT arrow;

	public Level1() : base("Level1")
	{
		pick = Stop<OneToOneParkPick>("pick-up stop", 50);
		pick.sliderGob = Scenes.Inactive("pick-up slider");
		pick.slider = pick.sliderGob.AddComponent<Slider>();
		pick.slider.value = 100;
		pick.mainCamera = mainCamera;
		pick.carScript = car.GetComponent<RCCCarControllerV2>();
		pick.carRigidbody = car.GetComponent<Rigidbody>();
		pick.passengers = new[] { Passenger(1, "Passenger"), Passenger(2, "Passenger") };
		door.AddComponent<OneToOnePassengerCounter>().pickScript = pick;

		drop = Stop<OneToOneParkDrop>("drop-off stop", 300);
		drop.sliderGob = Scenes.Inactive("drop-off slider");
		drop.slider = drop.sliderGob.AddComponent<Slider>();
		drop.slider.value = 100;
		drop.mainCamera = mainCamera;
		drop.carScript = pick.carScript;
		drop.carRigidbody = pick.carRigidbody;
		drop.insPoint = drop.insPoint2 = new GameObject("insPoint").transform;
		drop.insPoint.position = new Vector3(300, 0, 102);
		drop.pickScript = pick;
		drop.states = states;
		drop.winTime = 2;
		drop.load1 = "passenger1";
		drop.load2 = "passenger2";

		arrow = new GameObject("arrow").AddComponent<OneToOneLookAT>();
		arrow.targets = new[] { pick.transform, drop.transform };
		pick.arrowScript = arrow;
	}

	static T Stop<T>(string name, float x) where T : MonoBehaviour, new()
	{
		var stop = new GameObject(name);
		stop.transform.position = new Vector3(x, 0, 100);
		stop.AddComponent<BoxCollider>();
		return stop.AddComponent<T>();
	}

	/// <summary>Drives into the stop and stays until its slider drains.</summary>
	public void Park(GameObject stop, Slider slider)
	{
		Engine.Touch("OnTriggerEnter", car, stop);
		while (slider.value >= 1)
		{
			Engine.Touch("OnTriggerStay", car, stop);
			Engine.Frame();
		}
	}

	/// <summary>The passengers walk for a while and reach the right door one after the other.</summary>
	public void Board()
	{
		Engine.Frames(10);
		foreach (var passenger in pick.passengers)
			Engine.Touch("OnTriggerEnter", passenger.gameObject, door);
	}
}

/// <summary>The rickshaw with trigger, its two staged stops, a passenger and an obstacle.</summary>
public class Level2 : Level
{
	public readonly trigger rickshaw;
	public readonly GameObject trig, trig2, c, cs, obstacle;

	public Level2() : base("Level2")
	{
		rickshaw = car.AddComponent<trigger>();
		rickshaw.rikshaw = car;
		rickshaw.states = states;
		rickshaw.btn = new GameObject("btn");
		rickshaw.btn.AddComponent<UISprite>();
		rickshaw.cam = passengerCam;
		rickshaw.point1 = new GameObject("point1");
		rickshaw.point2 = Scenes.Inactive("point2");
		rickshaw.walk = Passenger(1, "Human");
		trig = Zone("trig");
		trig2 = Zone("trig2");
		c = Zone("c");
		cs = Zone("cs");
		obstacle = Zone("Destroy");
	}

	static GameObject Zone(string tag)
	{
		var zone = new GameObject(tag) { tag = tag };
		zone.AddComponent<BoxCollider>();
		return zone;
	}

	/// <summary>Drives into both parts of a staged stop.</summary>
	public void Stop(GameObject first, GameObject second)
	{
		Engine.Touch("OnTriggerEnter", car, first);
		Engine.Touch("OnTriggerEnter", car, second);
	}
}
