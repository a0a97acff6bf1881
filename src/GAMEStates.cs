/*
 * Shows the pause, fail and completion panels and keeps a static pause flag that other scripts can
 * read. isfailed and isfinish start a frame counter that Update advances; after the delay it sets
 * the pause flag and shows the matching panel. isfinish also saves level progress in PlayerPrefs.
 * While the game is not paused, Update holds the audio volume at 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class GAMEStates : MonoBehaviour {

	public GameObject failed;
	public GameObject pause;
	public GameObject complete;
	
	public static bool ispauseActive;
	
	bool isfail = false;
	bool iscom = false;
	
	int counter1 = 0;
	int a;
	void Start () {
	}
	
	
	// Update is called once per frame
	void Update () {
		// A counter of 0 means idle. Once it is set to 1, it reaches 30 after 29 more frames and
		// then returns to 0.
		if(counter1 >0){
			counter1 ++;
			if(counter1 == 30){
				
				
				counter1 = 0;
				ispauseActive = true;
				if(isfail){
					failed.SetActive(true);
				}
				if(iscom){
					complete.SetActive(true);
				}
				
			}
		}
		
		
		if(ispauseActive){
			
			
		}
		else{
			AudioListener.volume = 1;
		}
	}
	public void ispause (bool a){
		
		if(a){
		pause.SetActive(true);
		ispauseActive = true;
		}
		else{
			pause.SetActive(false);
			ispauseActive = false;
		}
	}
	public void isfailed(){
		// While a countdown is already running, further calls are ignored.
		if(counter1 ==0){
		
		counter1 = 1;
		isfail = true;
		}
		
	}
	public void isfinish(){
		
		if(counter1 ==0){
		// Saves the current level index under "opl" only when it is higher than the stored value,
		// and never for Level10.
		if(Application.loadedLevelName!="Level10"&&PlayerPrefs.GetInt("opl")<Application.loadedLevel)
		{
			 
				PlayerPrefs.SetInt("opl", Application.loadedLevel);
		}
		counter1 = 1;
			iscom = true;
		
		if(a == 1){
		a = 2;
		}
				
				
			}
	}
	
	public void resetvalue(){
		trigger.damges=0;
		
		ispauseActive = false;
	}
					
}
