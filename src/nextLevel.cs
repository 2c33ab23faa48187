/*
 * When anything collides with this object, marks the level cleared through static flags, resets
 * timeAfterhole and plays holeSound if sound is on. Start clears levelCleared again.
 */
using UnityEngine;

public class nextLevel : MonoBehaviour {
	public GameObject ball;
	public Texture background;
	public static float levelCleared;
	public AudioClip holeSound;	
	public static float timeAfterhole=0;
	public static bool isLevelCompleteAd;
	
	void OnCollisionEnter(Collision col){
		
		
		levelCleared=1;
		timeAfterhole=0;
		if(PlayerPrefs.GetInt("sound")==0)
		{
			audio.PlayOneShot(holeSound);

		}
		isLevelCompleteAd=true;
	}
	
	// Use this for initialization
	void Start () {
		levelCleared=0;
	}
	
}
