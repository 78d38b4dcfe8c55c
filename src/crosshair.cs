using UnityEngine;

public class crosshair : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		//mouse position x,y
		Vector3 mouse_pos;
		// This needs a Camera component on this same object.
		mouse_pos = GetComponent<Camera>().ScreenToWorldPoint(Input.mousePosition);
		GameObject target = GameObject.Find("crosshair");
		// Only x and y follow the mouse; z stays fixed at -9.
		target.transform.position = new Vector3 (mouse_pos.x, mouse_pos.y, -9f);
		print(GetComponent<Camera>().ScreenToWorldPoint(Input.mousePosition));
		// The system cursor is hidden every frame.
		Cursor.visible = false;
		
	}
}
