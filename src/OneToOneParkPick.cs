/*
 * Pick-up zone that uses the same hold slider as the drop zone, draining from 100 to below 1. When
 * parking completes, it disables its own trigger, hides the slider, freezes the car and cameras
 * and sets every passenger walking. Once the seated count reported through PassengerSat equals the
 * length of the passengers array, Reseting runs two seconds later, returns control to the player
 * and moves the guide arrow. OneToOneParkDrop later reads aPassengerSat to decide how many
 * passengers to drop off.
 */
using UnityEngine;
using UnityEngine.UI;

public class OneToOneParkPick : MonoBehaviour {


	public OneToOneWalkTowardGate[] passengers;

	public GameObject sliderGob;
	public Slider slider;

	public GameObject mainCamera;
	public RCCCarControllerV2 carScript;
	public Rigidbody carRigidbody;

	[SerializeField]
	public int aPassengerSat;

	bool parked;
	bool releaseScheduled;

	bool isReset;
	public OneToOneLookAT arrowScript;

	void Start () {
		parked = false;
		releaseScheduled = false;
		isReset = false;

		aPassengerSat = 0;

	}

	public void PassengerSat () {
		aPassengerSat ++;
	}


	void Update () {
	
	
		if (slider.value < 1 && parked == false) {

			parked = true;

			// With the trigger disabled, OnTriggerEnter cannot fire again, so the slider stays
			// hidden while passengers board.
			GetComponent<BoxCollider>().enabled = false;

			sliderGob.SetActive (false);

			mainCamera.GetComponent<RCCCarCamera>().enabled = false;
			mainCamera.GetComponent<RCCCamManager>().enabled = false;
			carScript.enabled = false;
			carRigidbody.isKinematic = true;


		



			foreach (OneToOneWalkTowardGate ppl in passengers) {
				ppl.canIWalk = true;
			}

			
		}


		// OneToOnePassengerCounter calls PassengerSat once for each passenger that reaches the rickshaw.
		if (aPassengerSat == passengers.Length && releaseScheduled == false) {
			// Without this flag, Invoke would be queued again on every frame that the counts stay
			// equal.
			releaseScheduled = true;

			Invoke("Reseting",2);

		}
	}


	void OnTriggerEnter (Collider other) {


		if (other.transform.tag == "Player") {

			sliderGob.SetActive (true);

		}
	}

	void OnTriggerStay (Collider other) {
		if (other.gameObject.tag == "Player") {
		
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



	/// <summary>
	/// isReset is never cleared, so control is handed back only once, even though parked and
	/// releaseScheduled are reset.
	/// </summary>
	void Reseting () {

		if (isReset == false) {
			isReset = true;
			carRigidbody.isKinematic = false;
			carScript.enabled = true;
			mainCamera.GetComponent<RCCCarCamera> ().enabled = true;
			mainCamera.GetComponent<RCCCamManager> ().enabled = true;
           
			slider.value = 100;
			
			parked = false;
			releaseScheduled = false;
			arrowScript.ChangePosition();


		}

	}
}
