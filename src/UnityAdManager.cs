using UnityEngine;
using UnityEngine.Advertisements;
using System.Collections;

/// <summary>
/// Starts Unity Ads and shows a video ad each time the "pause" pref is set to 1.
/// </summary>
public class UnityAdManager : MonoBehaviour
{

	void Start ()
	{
      
        // Initialization is attempted only on platforms the ads library reports as supported;
        // elsewhere no ad is ever shown.
        if (Advertisement.isSupported)
        {
            Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", true);

        }

	}


    void Update()
    {

        if (PlayerPrefs.GetInt("pause") == 1)
        {
            // A "pause" pref of 1 is consumed here and reset to 0, so each set shows one ad.
            StartCoroutine(ShowAdWhenReady());
            PlayerPrefs.SetInt("pause", 0);
        }
       
     
    }

    IEnumerator ShowAdWhenReady()
	{
		while (!Advertisement.IsReady()) 
		{
			yield return null;
		}
		Advertisement.Show ();
    }

}
