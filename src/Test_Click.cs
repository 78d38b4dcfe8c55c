using UnityEngine;
using UnityEngine.UI;

public class Test_Click : MonoBehaviour {

	public GameObject PS;
	public AudioSource someSound;
	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void OnMouseOver ()
	{
		// This fires every frame the left button is held over this collider.
		if(Input.GetMouseButton(0))
		{
				// It unpauses time in case the pause toggle had stopped it.
				Time.timeScale =1;
				someSound.Play();
				Instantiate(PS,transform.position,Quaternion.identity);
			Destroy(this.gameObject);	
		}
	}
}
