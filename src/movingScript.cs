/*
 * While a touch drag moves and cameraScript allows it, orbits this object around target's
 * position, turning about world up by twice the horizontal mouse axis.
 */
using UnityEngine;

public class movingScript : MonoBehaviour {
	
	public Transform target;
	float speed=5.0f;

	void Start () {
	
	}
	
	void Update () {

		if (Input.GetMouseButton (0)&&!cameraScript.movement&&!cameraScript.blockMyCursor) {

			if (Input.touchCount>0&&Input.GetTouch(0).phase==TouchPhase.Moved) {
				transform.RotateAround(target.position,Vector3.up,Input.GetAxis("Mouse X")*2);

			}
		}
	
	}
}
