using UnityEngine;

/// <summary>
/// Any collision with this object ends the game by dropping the timer to the game-over threshold.
/// </summary>
public class gameover : MonoBehaviour {

    public static bool isGameOverAd = false;

	// Use this for initialization
	void Start () {
	
	}
	
    void OnCollisionEnter(Collision col)
    {
        cameraScript.GameTime = 1;
        isGameOverAd = true;
    }

	// Update is called once per frame
	void Update () {
	
	}
}
