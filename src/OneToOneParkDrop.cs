/*
 * Drop-off zone for the player's vehicle. While a "Player" collider stays inside, a hold slider
 * drains from 100; entering the zone shows the slider, and leaving hides it and refills it. Once
 * the slider falls below 1, the car and its cameras are frozen. The passengers counted by the
 * linked OneToOneParkPick are then spawned at the drop points, and GAMEStates finishes the level
 * winTime seconds later.
 */
using UnityEngine;
using UnityEngine.UI;
public class OneToOneParkDrop : MonoBehaviour {



	public GameObject sliderGob;
	public Slider slider;

	public GameObject mainCamera;
	public RCCCarControllerV2 carScript;
	public Rigidbody carRigidbody;

	public Transform insPoint;

	public Transform insPoint2;



	public OneToOneParkPick pickScript;

	public GAMEStates states;

	int howManyPassengers;

	bool parked;

	public int winTime;

	public string load1;
	public string load2;
	void Start () {
		parked = false;
	}
	
	// Update is called once per frame
	void Update () {


		// parked makes this run once, and nothing here resets it.
		if (slider.value < 1 && parked == false) {

			parked = true;

			mainCamera.GetComponent<RCCCarCamera>().enabled = false;
			mainCamera.GetComponent<RCCCamManager>().enabled = false;
			carScript.enabled = false;
			carRigidbody.isKinematic = true;
			howManyPassengers = pickScript.aPassengerSat;

			DropPassenger();


			Destroy(sliderGob,0.3f);
		}
	}

	void DropPassenger () {


		// Only counts of one or two spawn anything; any other count drops no one and schedules no
		// win.
		if (howManyPassengers == 1) {
			Instantiate (Resources.Load (load1)as GameObject, insPoint.position, Quaternion.identity);
		
				Invoke ("Won", winTime);
		} else if (howManyPassengers == 2) {
		
			Instantiate (Resources.Load (load1)as GameObject, insPoint.position, Quaternion.identity);
			Instantiate (Resources.Load (load2)as GameObject, insPoint2.position, Quaternion.identity);
			Invoke ("Won", winTime);
		}
	}

	void OnTriggerEnter (Collider other) {


		if (other.transform.tag == "Player") {
		
			sliderGob.SetActive (true);

		}
	

	}

	void OnTriggerStay (Collider other) {
		if (other.gameObject.tag == "Player") {

			// At 30 per second, a full slider of 100 takes about 3.3 seconds of staying in the
			// zone to drop below 1.
			if (slider.value > 1)
				slider.value -= 30 * Time.deltaTime;
		}
	}

	void OnTriggerExit (Collider other) {

		if (other.transform.tag == "Player") {
		
			sliderGob.SetActive (false);
			slider.value = 100;
		}


	}


	void Won ()
    {
		states.isfinish ();
    }
}
