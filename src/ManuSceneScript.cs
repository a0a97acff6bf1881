using UnityEngine;
using UnityEngine.UI;

public class ManuSceneScript : MonoBehaviour {


	// Use this for initialization
	void Start () {
	// Restores normal time on entry, in case an earlier scene left it changed.
	Time.timeScale = 1;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void Play(){
		Application.LoadLevel("CarSelection");
	}
	
	public void rate(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.rickshawgame");
	}
	/// <summary>
	/// Opens the same store page as rate.
	/// </summary>
	public void More(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.rickshawgame");
	}
}
