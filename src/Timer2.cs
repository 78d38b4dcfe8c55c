using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Timer2 : MonoBehaviour {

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
		yield return new WaitForSeconds(5f);
		// The string "2" is a scene name, not a build index.
		Application.LoadLevel("2");
	}
}
