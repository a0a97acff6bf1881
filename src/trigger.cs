/*
 * Handles the rickshaw's trigger checkpoints. Tagged triggers set flags, and once both flags of a
 * pair are set, Update freezes the rickshaw and fills the btn sprite by 0.1 per frame until it is
 * full. The "trig"/"trig2" pair then resets the fill, shows cam, swaps point1 for point2 and lets
 * the walker move. The "c"/"cs" pair lets the walker move and finishes the level through
 * GAMEStates.
 */
using UnityEngine;

public class trigger : MonoBehaviour {
	public bool frst , secd , c , cs;
	/// <summary>
	/// Static, so collisions with "Destroy"-tagged objects are totalled across every instance.
	/// </summary>
	public static int damges;
	public OneToOneWalkTowardGate walk;
	public GameObject btn;
	public GameObject rikshaw;
	public GameObject cam;
	public GameObject point1 , point2;
	public GAMEStates states;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (c && cs) {
			rikshaw.GetComponent <Rigidbody> ().isKinematic = true;
			btn.SetActive (true);
			btn.GetComponent<UISprite> ().fillAmount += 0.1f; 
			if(btn.GetComponent<UISprite>().fillAmount==1)
			{
				btn.SetActive (false);
				
				walk.canIWalk = true;
				
                    c = false;
			 cs = false;   
        	   states.isfinish();
				
			}
			}

		if (frst && secd) {
			rikshaw.GetComponent <Rigidbody>().isKinematic = true;
			btn.GetComponent<UISprite>().fillAmount+=0.1f;
			if(btn.GetComponent<UISprite>().fillAmount==1)
			{
				btn.GetComponent<UISprite>().fillAmount = 0;
			
				btn.SetActive(false);
				cam.SetActive(true);
                point1.SetActive(false);
                point2.SetActive(true);
				walk.canIWalk = true;
				
                frst = false;
				secd = false;
				
			}
		}
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "trig") {
						frst = true;
				}
		if (col.gameObject.tag == "trig2") {
						secd = true;
				}
				if (col.gameObject.tag == "Human") {
			print ("gool");
						walk.canISit = true;
				}
		if (col.gameObject.tag == "c") {
								c = true;
						}
		if (col.gameObject.tag == "cs") {
								cs = true;
						}

	}

	void OnCollisionEnter (Collision col) {
		if (col.collider.tag == "Destroy") {
				print ("okkkk");
				damges+=1;
		}
	}

}
