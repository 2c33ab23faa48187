/*
 * Runs the game's front-end menu with Unity's immediate-mode GUI, laid out on a fixed 1280×800
 * canvas (the shooterScript constants) and scaled to the real screen each frame. The static
 * ScreenNo picks what OnGUI draws: 0 is the main menu, 1 the level grid, 3 a quit confirmation,
 * and 4 a full-screen panel that returns to 0 when clicked. Music and sound preferences live in
 * PlayerPrefs, where a stored 0 means enabled. Awake starts the looping music and the music toggle
 * restarts it. Update maps the Escape key onto ScreenNo changes.
 */
using UnityEngine;
using SimpleJSON;

public class mainMenu : MonoBehaviour {
	public Texture background,gameTitle;
	public GUIStyle btnPlay,btnMore,btnShare;
	public Texture background1,levelScreen;
	public GUIStyle btnLock;
	/// <summary>
	/// Level-grid page: 0 shows levels 1–10 and 1 shows levels 11–20; only the arrow buttons on
	/// screen 1 change it.
	/// </summary>
	public int innerLevel=0;
	public GUISkin skin;
	/// <summary>
	/// Static, so the selected screen outlives this component and is still set when the menu scene
	/// is loaded again in the same session.
	/// </summary>
	public static int ScreenNo=0;
	public Font robotoBoldCondeced;
	public AudioClip bg_before_start_sound;
	public AudioClip menu_click_sound;
	public AudioClip bdSound;
	public Texture blackPati,quitttt;
	/// <summary>
	/// Lets the block at the top of OnGUI run on the first GUI call of this instance only.
	/// </summary>
	public  bool showInterstitialOnce=true;
	/// <summary>
	/// Filled in Start by GetSDKLevel and read by the one-time block in OnGUI.
	/// </summary>
	int sdkLevel;
	void Start() {
		sdkLevel = GetSDKLevel();
		
	}
	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for a missing key, so on a fresh install the background music
	/// starts looping.
	/// </summary>
	void Awake()
	{
		if(PlayerPrefs.GetInt ("music")==0)
		{
			audio.loop=true;
			audio.clip=bdSound;
			audio.Play();
		}
	}
	
	void OnGUI(){
		// Screen.width is an int and ScreenWidth a float, so the division is in floating point. On
		// a 1920×1200 screen both factors are 1.5, and the Play rect at (780,550) lands at
		// (1170,825).
		Vector3 guiScale = new Vector3 (Screen.width / shooterScript.ScreenWidth, Screen.height / shooterScript.ScreenHeight, 1.0f);
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, guiScale);
		// On devices that report an SDK level above 19, this writes pause=1 to PlayerPrefs once,
		// then clears the flag.
		if(showInterstitialOnce)
		{
			if(sdkLevel>19)
			{
				PlayerPrefs.SetInt("pause",1);
			}
			showInterstitialOnce=false;
		}
		if(ScreenNo==0)
		{
			GUI.DrawTexture(new Rect(0, 0, shooterScript.ScreenWidth, shooterScript.ScreenHeight), background);
			GUI.DrawTexture(new Rect(45, 105, 602, 161), gameTitle);
			
			// Play only switches to the level grid. No scene is loaded until a level is chosen.
			if(GUI.Button(new Rect (780,550,329,116),"",btnPlay)){
				if(PlayerPrefs.GetInt("sound")==0)
				{
					audio.PlayOneShot(menu_click_sound);
				}
				ScreenNo=1;
				
			}
			if(GUI.Button(new Rect (640, 680,286,92),"",btnMore))
			{
				
				if(PlayerPrefs.GetInt("sound")==0)
				{
					audio.PlayOneShot(menu_click_sound);
				}
				Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
				
			}
			if(GUI.Button(new Rect (945, 680, 286,92),"", btnShare))
			{
				if(PlayerPrefs.GetInt("sound")==0)
				{
					audio.PlayOneShot(menu_click_sound);
				}
				SocialNetworks.ShareURL ("Real Mini Golf 3D","https://play.google.com/store/apps/details?id=com.example.minigolf");
				
			}
			// Both branches draw the same rect with a style that matches the current state.
			// Clicking stores the opposite value and either stops the background clip or sets it
			// looping and plays it again.
			if(PlayerPrefs.GetInt("music")==0)
			{
				if(GUI.Button(new Rect(90, 675, 98, 98), "", skin.customStyles[7]))
				{
					
					PlayerPrefs.SetInt ("music", 1);
					audio.Stop();
				}
			}
			else
			{
				if(GUI.Button(new Rect(90, 675, 98, 98), "", skin.customStyles[36]))
				{
					
					PlayerPrefs.SetInt ("music", 0);
					audio.loop=true;
					audio.clip=bdSound;
					audio.Play();
				}
			}
			// The sound flag is only stored here. Every click and hit sound in these scripts
			// checks it before playing.
			if(PlayerPrefs.GetInt("sound")==0)
			{
				
				
				if(GUI.Button(new Rect(235, 675, 98, 98), "", skin.customStyles[8]))
				{
					PlayerPrefs.SetInt ("sound", 1);
				}
			}
			else
			{
				if(GUI.Button(new Rect(235, 675, 98, 98), "", skin.customStyles[37]))
				{
					PlayerPrefs.SetInt ("sound", 0);
				}
			}
			// Opens screen 4, whose full-screen button returns here.
			if(GUI.Button(new Rect(380, 675, 98, 98), "", skin.customStyles[9]))
			{
				ScreenNo=4;
			}
		}
		
		if(ScreenNo==1)
		{
			
			GUI.DrawTexture(new Rect(0, 0, shooterScript.ScreenWidth, shooterScript.ScreenHeight), background1);
			GUI.DrawTexture(new Rect(116, 145, 1047, 509), levelScreen);
			// Page 0. Level 1 has no unlock check, and only its button calls Load to show the
			// activity indicator before the scene change.
			if (innerLevel==0) {
				if(GUI.Button(new Rect (245, 290, 107, 107),"",skin.customStyles[10]))
				{
					
					if(PlayerPrefs.GetInt("sound")==0)
					{
						audio.PlayOneShot(menu_click_sound);
					}
					Load ();
					Application.LoadLevel ("level1");
				}
				// Each later level uses the same pattern. The PlayerPrefs key is the level number
				// as a string, and the exact value "on" unlocks it. Otherwise a btnLock button is
				// drawn in the same spot and its click is ignored. Columns sit at x = 245, 412,
				// 579, 746 and 913 (a step of 167), and rows at y = 290 and 427.
				if(PlayerPrefs.GetString ("2")=="on")
				{
					if(GUI.Button(new Rect (412, 290, 107, 107),"",skin.customStyles[11]))
					{
						
						if(PlayerPrefs.GetInt("sound")==0)
						{
							audio.PlayOneShot(menu_click_sound);
						}
						Application.LoadLevel ("level2");
					}
				}
				else {
					GUI.Button(new Rect (412, 290, 107, 107), "", btnLock);
				}
				if(PlayerPrefs.GetString ("3")=="on")
				{
					if(GUI.Button(new Rect (579, 290, 107, 107),"",skin.customStyles[12]))
					{
						
						if(PlayerPrefs.GetInt("sound")==0)
						{
							audio.PlayOneShot(menu_click_sound);
						}
						Application.LoadLevel ("level3");
					}
				}
				else{
					GUI.Button(new Rect (579, 290, 107, 107), "", btnLock);
				}
				if(PlayerPrefs.GetString ("4")=="on")
				{
					if(GUI.Button(new Rect (746, 290, 107, 107),"",skin.customStyles[13]))
					{
						
						if(PlayerPrefs.GetInt("sound")==0)
						{
							audio.PlayOneShot(menu_click_sound);
						}
						Application.LoadLevel ("level4");
					}
				}
				else{
					GUI.Button(new Rect (746, 290, 107, 107), "", btnLock);
				}
				if(PlayerPrefs.GetString ("5")=="on")
				{
					if(GUI.Button(new Rect (913, 290, 107, 107),"",skin.customStyles[14]))
					{
						
						if(PlayerPrefs.GetInt("sound")==0)
						{
							audio.PlayOneShot(menu_click_sound);
						}
						Application.LoadLevel ("level5");
					}
				}
				else
				{
					GUI.Button(new Rect (913, 290, 107, 107), "", btnLock);
				}
				
				if(PlayerPrefs.GetString ("6")=="on")
				{
					if(GUI.Button(new Rect (245, 427, 107, 107),"",skin.customStyles[15]))
					{
						
						if(PlayerPrefs.GetInt("sound")==0)
						{
							audio.PlayOneShot(menu_click_sound);
						}
						Application.LoadLevel ("level6");
					}
				}
				else{
					GUI.Button(new Rect (245, 427, 107, 107), "", btnLock);
				}
				
				if(PlayerPrefs.GetString ("7")=="on")
				{
					if(GUI.Button(new Rect (412, 427, 107, 107),"",skin.customStyles[16]))
					{
						
						if(PlayerPrefs.GetInt("sound")==0)
						{
							audio.PlayOneShot(menu_click_sound);
						}
						Application.LoadLevel ("level7");
					}
				}
				else 
				{
					GUI.Button(new Rect (412, 427, 107, 107), "", btnLock);
				}
				
				if(PlayerPrefs.GetString ("8")=="on")
				{
					if(GUI.Button(new Rect (579, 427, 107, 107),"",skin.customStyles[17]))
					{
						
						if(PlayerPrefs.GetInt("sound")==0)
						{
							audio.PlayOneShot(menu_click_sound);
						}
						Application.LoadLevel ("level8");
					}
				}
				else {
					GUI.Button(new Rect (579, 427, 107, 107), "", btnLock);
				}
				
				if(PlayerPrefs.GetString ("9")=="on")
				{
					
					if(GUI.Button(new Rect (746, 427, 107, 107),"",skin.customStyles[18]))
					{
						
						if(PlayerPrefs.GetInt("sound")==0)
						{
							audio.PlayOneShot(menu_click_sound);
						}
						Application.LoadLevel ("level9");
					}
				}
				else
				{
					GUI.Button(new Rect (746, 427, 107, 107), "", btnLock);
				}
				
				
				if(PlayerPrefs.GetString ("10")=="on")
				{
					
					if(GUI.Button(new Rect (913, 427, 107, 107),"",skin.customStyles[19]))
					{
						
						if(PlayerPrefs.GetInt("sound")==0)
						{
							audio.PlayOneShot(menu_click_sound);
						}
						Application.LoadLevel ("level10");
					}
				}
				else
				{
					GUI.Button(new Rect (913, 427, 107, 107), "", btnLock);
				}
			}
			
			// Page 1 uses the same ten slots with keys "11"–"20" and styles 20–29. Unlike level 1,
			// level 11 also needs its key set to "on".
			if (innerLevel==1) {
				
				if(PlayerPrefs.GetString ("11")=="on")
				{
					if(GUI.Button(new Rect (245, 290, 107, 107),"",skin.customStyles[20]))
					{
						
						if(PlayerPrefs.GetInt("sound")==0)
						{
							audio.PlayOneShot(menu_click_sound);
						}
						Application.LoadLevel ("level11");
					}
				}
				else {
					GUI.Button(new Rect (245, 290, 107, 107), "", btnLock);
				}
				if(PlayerPrefs.GetString ("12")=="on")
				{
					if(GUI.Button(new Rect (412, 290, 107, 107),"",skin.customStyles[21]))
					{
						
						if(PlayerPrefs.GetInt("sound")==0)
						{
							audio.PlayOneShot(menu_click_sound);
						}
						Application.LoadLevel ("level12");
					}
				}
				else {
					GUI.Button(new Rect (412, 290, 107, 107), "", btnLock);
				}
				if(PlayerPrefs.GetString ("13")=="on")
				{
					if(GUI.Button(new Rect (579, 290, 107, 107),"",skin.customStyles[22]))
					{
						
						if(PlayerPrefs.GetInt("sound")==0)
						{
							audio.PlayOneShot(menu_click_sound);
						}
						Application.LoadLevel ("level13");
					}
				}
				else{
					GUI.Button(new Rect (579, 290, 107, 107), "", btnLock);
				}
				if(PlayerPrefs.GetString ("14")=="on")
				{
					if(GUI.Button(new Rect (746, 290, 107, 107),"",skin.customStyles[23]))
					{
						
						if(PlayerPrefs.GetInt("sound")==0)
						{
							audio.PlayOneShot(menu_click_sound);
						}
						Application.LoadLevel ("level14");
					}
				}
				else{
					GUI.Button(new Rect (746, 290, 107, 107), "", btnLock);
				}
				if(PlayerPrefs.GetString ("15")=="on")
				{
					if(GUI.Button(new Rect (913, 290, 107, 107),"",skin.customStyles[24]))
					{
						
						if(PlayerPrefs.GetInt("sound")==0)
						{
							audio.PlayOneShot(menu_click_sound);
						}
						Application.LoadLevel ("level15");
					}
				}
				else
				{
					GUI.Button(new Rect (913, 290, 107, 107), "", btnLock);
				}
				
				if(PlayerPrefs.GetString ("16")=="on")
				{
					if(GUI.Button(new Rect (245, 427, 107, 107),"",skin.customStyles[25]))
					{
						
						if(PlayerPrefs.GetInt("sound")==0)
						{
							audio.PlayOneShot(menu_click_sound);
						}
						Application.LoadLevel ("level16");
					}
				}
				else{
					GUI.Button(new Rect (245, 427, 107, 107), "", btnLock);
				}
				
				if(PlayerPrefs.GetString ("17")=="on")
				{
					if(GUI.Button(new Rect (412, 427, 107, 107),"",skin.customStyles[26]))
					{
						
						if(PlayerPrefs.GetInt("sound")==0)
						{
							audio.PlayOneShot(menu_click_sound);
						}
						Application.LoadLevel ("level17");
					}
				}
				else {
					GUI.Button(new Rect (412, 427, 107, 107), "", btnLock);
				}
				
				if(PlayerPrefs.GetString ("18")=="on")
				{
					if(GUI.Button(new Rect (579, 427, 107, 107),"",skin.customStyles[27]))
					{
						
						if(PlayerPrefs.GetInt("sound")==0)
						{
							audio.PlayOneShot(menu_click_sound);
						}
						Application.LoadLevel ("level18");
					}
				}
				else {
					GUI.Button(new Rect (579, 427, 107, 107), "", btnLock);
				}
				
				if(PlayerPrefs.GetString ("19")=="on")
				{
					
					if(GUI.Button(new Rect (746, 427, 107, 107),"",skin.customStyles[28]))
					{
						
						if(PlayerPrefs.GetInt("sound")==0)
						{
							audio.PlayOneShot(menu_click_sound);
						}
						Application.LoadLevel ("level19");
					}
				}
				else
				{
					GUI.Button(new Rect (746, 427, 107, 107), "", btnLock);
				}
				
				
				if(PlayerPrefs.GetString ("20")=="on")
				{
					
					if(GUI.Button(new Rect (913, 427, 107, 107),"",skin.customStyles[29]))
					{
						
						if(PlayerPrefs.GetInt("sound")==0)
						{
							audio.PlayOneShot(menu_click_sound);
						}
						Application.LoadLevel ("level20");
					}
				}
				else
				{
					GUI.Button(new Rect (913, 427, 107, 107), "", btnLock);
				}
			}
			
			// The page arrows and the back button are drawn on both pages, outside the innerLevel
			// checks.
			if(GUI.Button(new Rect(20, 680, 100, 100),"",skin.customStyles[30]))
			{
				
				if(PlayerPrefs.GetInt("sound")==0)
				{
					audio.PlayOneShot(menu_click_sound);
				}
				innerLevel=0;
			}
			if(GUI.Button(new Rect(1160, 680, 100, 100),"",skin.customStyles[31]))
			{
				
				if(PlayerPrefs.GetInt("sound")==0)
				{
					audio.PlayOneShot(menu_click_sound);
				}
				innerLevel=1;
			}
			// Goes back to the main menu and leaves innerLevel unchanged, so the same page shows
			// on the next visit.
			if(GUI.Button(new Rect(498, 650, 283, 101),"",skin.customStyles[32]))
			{
				
				if(PlayerPrefs.GetInt("sound")==0)
				{
					audio.PlayOneShot(menu_click_sound);
				}
				ScreenNo= 0;
				
			}
			
		}
		if(ScreenNo==4)
		{
			// The whole canvas is one button, so a click anywhere returns to the main menu.
			if (GUI.Button(new Rect(0, 0, shooterScript.ScreenWidth, shooterScript.ScreenHeight), "", skin.customStyles [41]))
			{
				ScreenNo=0;
			}
		}
		
		
		// The full background is drawn first, then the blackPati overlay over the whole canvas,
		// then the quitttt texture. Style 38 quits the application and style 39 cancels back to
		// screen 0.
		if(ScreenNo==3)
		{
			
			GUI.DrawTexture(new Rect(0, 0, shooterScript.ScreenWidth, shooterScript.ScreenHeight), background1);
			GUI.DrawTexture(new Rect(0, 0, shooterScript.ScreenWidth, shooterScript.ScreenHeight), blackPati);
			GUI.DrawTexture(new Rect(180, 170,921,111	), quitttt);
			if (GUI.Button (new Rect (370, 350, 154, 121), "", skin.customStyles [38]))
			{
				Application.Quit ();
			}
			if (GUI.Button (new Rect (700, 350, 154, 121), "", skin.customStyles [39]))
			{
				ScreenNo=0;
			}
			
			
			
			
		}
	}
	void Update () {
		
		if (Input.GetKeyDown (KeyCode.Escape))
		{
			// Escape returns to the main menu from screens 1, 3 and 4. From the main menu it opens
			// the quit screen, so two presses there open the prompt and then close it again.
			if (ScreenNo == 1|ScreenNo==3||ScreenNo==4)
				ScreenNo=0;
			else if (ScreenNo == 0)
				ScreenNo=3;
		}
	}
	
	/// <summary>
	/// Reads android.os.Build$VERSION.SDK_INT through JNI. It finds the class, looks up the static
	/// field with the int signature "I", and reads its value.
	/// </summary>
	public static int GetSDKLevel() {
		System.IntPtr clazz = AndroidJNI.FindClass("android.os.Build$VERSION");
		var fieldID = AndroidJNI.GetStaticFieldID(clazz , "SDK_INT", "I");
		return AndroidJNI.GetStaticIntField(clazz , fieldID );
	}
	/// <summary>
	/// Starts the large Android-style activity indicator. Nothing in this class stops it; the call
	/// to Application.LoadLevel follows right after.
	/// </summary>
	private void Load()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
	}
}
