using UnityEngine;

public class uiManager5 : MonoBehaviour {
	
	public AudioSource someSound;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void Reset()
	{
		someSound.Play();
		// Loading a scene keeps timeScale, so a paused game stays paused after the reload.
		Application.LoadLevel("Level55");
	}
}
