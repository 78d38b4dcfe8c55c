using UnityEngine;

public class uiManager : MonoBehaviour {

	public AudioSource someSound;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void Pause()
	{
		someSound.Play();
		// Only an exact 0 or 1 toggles; any other timeScale is left unchanged.
		if(Time.timeScale ==0)
		{
			Time.timeScale =1;
			
		}
		else if(Time.timeScale == 1)
		{
			Time.timeScale =0;
		}
	}
}
