using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Reward9 : MonoBehaviour {
	public Text textshowed;
	public string gameId;
	
	void Awake()
	{
		Advertisement.Initialize(gameId, true); // keep true for development and false when release it
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// The word argument is ignored; every call uses the rewardedVideo placement.
	/// </summary>
	public void RewardNine(string word)
	{
		ShowAd("rewardedVideo");
	}
	void ShowAd(string PLACEMENTID)
	{
		ShowOptions options = new ShowOptions ();
		// The unlock happens only in this callback, after the ad reports its result.
		options.resultCallback = HandleShowResult;
		Advertisement.Show(PLACEMENTID, options);
	}
	
	// When ad execution has concluded, show result
	public void HandleShowResult(ShowResult result) //ShowResult is an enum with FAILED,SKIPPED,FINISHED as 3 state 
	{
		switch (result)
		{
		case ShowResult.Finished:
			Debug.Log("Ad Played till the end");
			// Level9 is stored before Level reloads, so the flag exists when that scene starts.
			PlayerPrefs.SetInt("Level9",1);
			Application.LoadLevel("Level");
			break;
		case ShowResult.Skipped:
			Debug.Log("ad was skipped"); //earn no reward
			break;
		case ShowResult.Failed:
			Debug.Log("the ad failed to play"); //earn no reward
			break;
		}
		
	}
}
