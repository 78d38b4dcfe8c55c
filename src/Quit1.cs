using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Quit1 : MonoBehaviour {

	public AudioSource someSound;
	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void QUIT1()
	{
		Debug.Log("Game Quit");
		// The interstitial is requested first, and MainMenu loads straight after that call.
		AdManager.Instance.ShowInterstitial();
		Application.LoadLevel("MainMenu");
	}
}
