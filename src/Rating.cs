using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Rating : MonoBehaviour {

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
		// This scene stays for two seconds, then the Logo scene loads.
		yield return new WaitForSeconds(2f);
		Application.LoadLevel("Logo");
	}
}
