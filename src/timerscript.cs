/*
 * Counts time down on each unpaused frame and shows it as mm:ss. At zero or below, it calls
 * isfailed on this object's GAMEStates on every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class timerscript : MonoBehaviour {
	public Text timetext;
	public float time; 
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (GAMEStates.ispauseActive == false) {

						time = time - Time.deltaTime;
						// The cast applies before the division, so a time of 125.7 gives 125 / 60
						// = 2 and 125 % 60 = 5, shown as "02:05".
						int minut = (int)time / 60; 
						int second = (int)time % 60;
				
						if (time > 0) {
			timetext.text = string.Format ("{0:00}:{1:00}", minut, second);		
			
						} else {
								gameObject.GetComponent<GAMEStates> ().isfailed ();
						}
				}
	}
}
