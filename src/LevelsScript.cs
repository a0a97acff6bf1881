/*
 * Runs the level-select scene. The static Counter survives scene loads and rotates the ads shown
 * on each visit. On the first visit it plays a Unity Ads ad when one is ready, or an AdMob
 * interstitial otherwise. The next two visits show interstitials, and then the cycle restarts.
 * Start then deactivates the level entries up to the saved progress index. Each button loads its
 * numbered scene and shows the "loading" child.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.Advertisements;

public class LevelsScript : MonoBehaviour {
	public static int Counter;
	int i;
	public GameObject[] levels;
	// Use this for initialization
	void Start () {
	
		
		// The counter runs 0, 1, 2 and back to 0, so this branch runs on every third visit.
		if(Counter == 0){
			if (Advertisement.IsReady ()) {
				
				StartCoroutine (ShowAd ());
				
			} else {
				GameObject.FindGameObjectWithTag("Admob").GetComponent<AdmobAds>().ShowInterstitial();
				
			}
			
			Counter ++;
		}else if(Counter == 1){
			GameObject.FindGameObjectWithTag("Admob").GetComponent<AdmobAds>().ShowInterstitial();
			Counter ++;
		}else if(Counter == 2){
			GameObject.FindGameObjectWithTag("Admob").GetComponent<AdmobAds>().ShowInterstitial();
			Counter = 0;
		}
		
		int l = PlayerPrefs.GetInt("opl");
		// The bound is inclusive. With "opl" at 3, entries 0 through 3 are deactivated, so levels
		// needs at least l+1 elements. When "opl" is unset it reads as 0, which still deactivates
		// entry 0.
		for (int k = 0; k <= l; k ++)
		{
			levels[k].SetActive(false);
		}
		
	}
	
	// Update is called once per frame
	void  Update (){
		if (Input.GetKeyDown(KeyCode.Escape)) {
		    Application.LoadLevel("ManuScene");
		}
	}
	
	public void level1 (){
		Application.LoadLevel ("Level1");
		transform.FindChild("loading").gameObject.SetActive(true);
		
	}
	
	public void level2 (){
		Application.LoadLevel ("Level2");
		transform.FindChild("loading").gameObject.SetActive(true);
	}
	
	public void level3 (){
		Application.LoadLevel ("Level3");
		transform.FindChild("loading").gameObject.SetActive(true);
	}

	public void level4 (){
		Application.LoadLevel ("Level4");
		transform.FindChild("loading").gameObject.SetActive(true);
	}

	public void level5 (){
		Application.LoadLevel ("Level5");
		transform.FindChild("loading").gameObject.SetActive(true);
	}
	public void level6 (){
		Application.LoadLevel ("Level6");
		transform.FindChild("loading").gameObject.SetActive(true);
		
	}
	
	public void level7 (){
		Application.LoadLevel ("Level7");
		transform.FindChild("loading").gameObject.SetActive(true);
		
	}
	
	
	public void level8 (){
		Application.LoadLevel ("Level8");
		transform.FindChild("loading").gameObject.SetActive(true);
	}
	
	public void level9 (){
		Application.LoadLevel ("Level9");
		transform.FindChild("loading").gameObject.SetActive(true);
	}
	
	
	
	public void level10 (){
		Application.LoadLevel ("Level10");
		transform.FindChild("loading").gameObject.SetActive(true);
	}
	
	
	public void back (){
		Application.LoadLevel("ManuScene");
		
		StartCoroutine (ShowAd ());
	}
	
	
	IEnumerator ShowAd ()
	{
		
		// Polls once per frame until an ad is ready and only then shows it. If no ad ever becomes
		// ready, it keeps waiting.
		while (!Advertisement.IsReady())
		{
			yield return null;
		}
		
		Advertisement.Show ();
	}
}
