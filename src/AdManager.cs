using UnityEngine;
using UnityEngine.Advertisements;

public class AdManager : MonoBehaviour {
	public static AdManager Instance;
	public string gameId;

	void Awake()
	{
		Instance = this;
		Advertisement.Initialize(gameId, true); // keep true for development and false when release it
	}

	// The interstitial is requested and this returns at once; no result is awaited.
	public void ShowInterstitial()
	{
		Advertisement.Show("video", new ShowOptions ());
	}
}
