/*
 * Moves one passenger. Start needs objects tagged "RightDoor" and "Seat" plus seatNumber to exist.
 * While canIWalk is set and canISit is not, the CharacterController walks toward the gate; once
 * canISit is set, the passenger is parented to the seat, plays the sit animation and slides onto
 * it. Any trigger contact sets canISit.
 */
using UnityEngine;
using System.Collections;

public class OneToOneWalkTowardGate : MonoBehaviour {


	CharacterController cc;
	Transform gate;

	Animator animator;


	public bool canIWalk;
	public bool canISit;

	public int walkSpeed;
	 Transform seat;
	public int seatNumber;



	public int sittingSpeed;

	public int gravity = 10;
	bool check;

	public Transform seats;

	public float distroyTime;

	public Vector3 newww;

	public GameObject rikshaw;
	public GameObject cam;

	void Start () {
		canIWalk = false;
		canISit = false;
		check = false;
		cc = GetComponent <CharacterController>();
		gate = GameObject.FindGameObjectWithTag ("RightDoor").GetComponent<Transform> ();
		animator = GetComponent<Animator>();
		seat = GameObject.FindGameObjectWithTag ("Seat" + seatNumber).GetComponent<Transform>();


	}

	void OnTriggerEnter (Collider col) {
		
		print ("aalllll");

		if (col.gameObject.tag == "RightDoor") {
			print ("aal");
		}



		canISit=true;
		canIWalk = false;
		rikshaw.GetComponent<Rigidbody> ().isKinematic = false;
	}
	void Update () {


		if (canIWalk == true && canISit == false) {

			animator.SetBool ("walk", true);
			Vector3 direction = (gate.transform.position - transform.position);

			direction = direction.normalized;
			transform.rotation = Quaternion.Lerp (transform.rotation, Quaternion.LookRotation (direction), Time.deltaTime * 5); 
			// Gravity is applied after normalizing: with gravity 10 at 0.02 s per frame, the y
			// component drops by 0.2 before being scaled by walkSpeed.
			direction.y -= gravity * Time.deltaTime;

			cc.Move (direction*walkSpeed * Time.deltaTime);

		}


		// This runs every frame while canISit stays true, so each frame queues another coroutine
		// and another Sitting call. Those repeated Sitting steps carry the passenger onto the
		// seat.
		if (canISit == true) {

			transform.parent = seat.transform;
			transform.LookAt (seats);
			animator.SetTrigger ("sit");

			StartCoroutine (wait());

			cc.enabled = false;
			Invoke ("Sitting", 1);
		
		}

	
	}



	void Sitting () {
		transform.position = Vector3.MoveTowards (transform.position, seat.position, Time.deltaTime * sittingSpeed);


	}

	void Destroy () {
		Destroy (gameObject, distroyTime);
	}

	IEnumerator wait()
	{
		yield return new WaitForSeconds(2f);
       cam.SetActive(false);
	}
}
