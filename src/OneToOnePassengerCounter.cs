/*
 * Stops each arriving "Passenger" collider, tells it to sit, and retags it so that pickScript
 * counts it only once.
 */
using UnityEngine;

public class OneToOnePassengerCounter : MonoBehaviour {

	public OneToOneParkPick pickScript;

	void OnTriggerEnter (Collider other) {
		if (other.transform.tag == "Passenger") {
		
			other.GetComponent <OneToOneWalkTowardGate>().canIWalk = false;
			other.GetComponent <OneToOneWalkTowardGate>().canISit = true;

			other.transform.tag = "Untagged";
			pickScript.PassengerSat ();



		}

	}
}
