using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Timer7 : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
		StartCoroutine(Time());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator Time()
	{
		// WaitForSeconds uses scaled time, so a zero timeScale holds the switch.
		yield return new WaitForSeconds(5f);
		Application.LoadLevel("Level99");
	}
}
