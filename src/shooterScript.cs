/*
 * Charges and fires the ball this script is attached to. While the on-screen button is held,
 * PressTime swings back and forth between about 1 and 5 and is drawn as a vertical bar. Releasing
 * the button pushes the ball along the horizontal camera-to-ball direction, scaled by the charge.
 * Update then waits for the ball to slow down, stops it and resets the shared flags in
 * cameraScript for the next stroke.
 */
using UnityEngine;

public class shooterScript : MonoBehaviour {
	public const float ScreenWidth=1280f;
	public const float ScreenHeight=800f;
	
	
	public GUISkin skin;
	public static bool buttonHeld;
	public static bool shotReleased;
	public Vector3 point;
	public Vector3 velocity;
	public Transform pointArrow;
	public float force;
	public static int TotalStrokes;
	public static bool shotInFlight;
	public static bool resetGame;
	public Texture progressbarOuterr,progressInnerr;
	public AudioClip hitSound;
	public float pressButtonForce=1;
	public static float PressTime=1.0f;
	public  static float gameTime=120.0f;
	float minCheck=5.0f;
	public float progreelengthh=310;
	void Start () {
	
		TotalStrokes = 0;
		buttonHeld = false;
		shotReleased = false;
		shotInFlight = false;
		resetGame = false;
	
	}
	void Awake(){
	
		
	}
	void OnGUI(){
		
		Vector3 guiScale = new Vector3 (Screen.width / ScreenWidth, Screen.height / ScreenHeight, 1.0f);
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, guiScale);
		
		if(!cameraScript.gamePaused&&nextLevel.levelCleared==0&&cameraScript.GameTime>=1){
		
			GUI.DrawTexture (new Rect(1100,240,38,323), progressbarOuterr);
			// The negative height makes the bar grow upward from y=575. At PressTime 5 it is
			// (310/5)·5 = 310 units tall.
			GUI.DrawTexture (new Rect(1100,575,38,-((progreelengthh/5)*PressTime)), progressInnerr);

		}
		if(!cameraScript.gamePaused&&nextLevel.levelCleared==0&&cameraScript.GameTime>=1){
			
			if(GUI.RepeatButton(new Rect(1000, 540, 241, 239),"", skin.customStyles[0])&&!shotReleased)
			{
				
				buttonHeld=true;
				// minCheck sets the direction. PressTime rises by deltaTime+0.1 per held frame
				// until it passes 5, then minCheck drops to 0 and PressTime falls until it reaches
				// 1 or less, where minCheck returns to 5.
				if(PressTime<=minCheck){
					PressTime+=(Time.deltaTime+0.1f);
					pressButtonForce=PressTime;
					Debug.Log("PressTime:"+PressTime);

				}else{
					
					if(PressTime>=5){
						minCheck=0;
					}
					PressTime-=(Time.deltaTime+0.1f);
					if(PressTime<=1){
						
						minCheck=5;
					}
					pressButtonForce=PressTime;
					Debug.Log("PressTime:"+PressTime);
					
				}
			}
			
			else if(Input.GetMouseButtonUp(0)&&buttonHeld)
			{
				shotReleased=true;
				buttonHeld=false;
				move_my_ball_one_time();
				cameraScript.movement=true;
				if(PlayerPrefs.GetInt("sound")==0)
				{
					audio.PlayOneShot(hitSound);
					
				}
			}
		}
		
	}
	
	void Update () {
		
		if(rigidbody.velocity.magnitude<=1.3&&shotInFlight)
			
		{
			
			
			// The reset waits for a speed between 0 and 1.3. A ball already at exactly zero speed
			// is not reset.
			if(rigidbody.velocity.magnitude!=0)
			{
				
				rigidbody.velocity=new Vector3(0,0,0);
				rigidbody.angularVelocity=Vector3.zero;
				
				buttonHeld=false;
				shotReleased=false;
				resetGame=true;
				pressButtonForce=1;
				cameraScript.timeDelay=1;
				cameraScript.pointerHidden=false;
				cameraScript.pointerShown=false;
				cameraScript.blockMyCursor=false;
				PressTime=1;
				shotInFlight=false;
				Debug.Log("Now intiate");
				
			}
		}
		
	}
	
	private void move_my_ball_one_time(){
		
		force=pointArrow.transform.eulerAngles.y;

		TotalStrokes++;
		// Weak charges are remapped: a charge in (1.3, 1.7] becomes 0.8 and one at 1.3 or below
		// becomes 0.2. Higher charges are used as they are.
		if(pressButtonForce<=1.7f&&pressButtonForce>1.3f){
			pressButtonForce=.8f;
		}else if(pressButtonForce<=1.3f){
			pressButtonForce=0.2f;
		}
		GameObject mainCamera = GameObject.FindWithTag("MainCamera");
		// The force is the horizontal camera-to-ball offset × 1000 × charge, with no vertical
		// part. An offset of (2, –3) with charge 3 gives (6000, 0, –9000), so a more distant
		// camera gives a stronger shot.
		rigidbody.AddForce(((transform.position.x-mainCamera.transform.position.x))
		                   * 1000*pressButtonForce,0, ((transform.position.z-mainCamera.transform.position.z))
		                   * 1000*pressButtonForce);
		
		
	
		
		shotInFlight=true;
		PressTime=1;
	}
}
