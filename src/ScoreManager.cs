using UnityEngine;
using UnityEngine.UI;


public class ScoreManager : MonoBehaviour {

	public static int score;
	Text text;
	// Use this for initialization
	void Start () {
		text = GetComponent <Text>();
		// The static score goes back to zero whenever this object starts.
		score = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Negative totals are clamped to zero before they are shown.
		if(score <0)
		{
			score =0;
		}
		text.text = " PIZZA : " + score;
	}
	public static void AddPoints (int PointsToAdd)
	{
		score += PointsToAdd;
	}
}
