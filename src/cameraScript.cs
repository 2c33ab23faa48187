/*
 * Runs one level's camera, countdown timer and overlay screens for a ball game. Update counts
 * GameTime down, hides the aim pointer when a shot is released and shows it again once the ball
 * has fully stopped, keeps the camera behind the ball at a fixed pitch, and turns it around the
 * ball on a touch drag. OnGUI draws the HUD in a fixed layout scaled to the screen. It then adds
 * pause, game-over or level-cleared panels, chosen by shared static flags, whose buttons reload
 * scenes, reset Time.timeScale, unlock the next level and show or hide ads. Static fields outlive
 * scene loads, so Start resets them at the start of each level.
 */
using UnityEngine;

public class cameraScript : MonoBehaviour
{
    public Transform target;//ball
    public Transform camera;
    public Transform flag;
    /// <summary>
    /// Shared countdown in seconds, also written by gameover, which sets it to 1 on collision and
    /// so triggers the game-over panel. The initializer copies shooterScript.gameTime only once per
    /// run, so Start copies it again for each scene load.
    /// </summary>
    public static float GameTime = shooterScript.gameTime;

    public Texture LevelClearedTexture;
    public Texture LevelPausedTexture;
    public Texture gmeOverTexture;
    public Texture blackPati;

    /// <summary>
    /// Once true, the countdown in Update stops and the level-cleared branch skips the high score
    /// lookup.
    /// </summary>
    public static bool gameEnded = false;

    /// <summary>
    /// Holds the whole seconds left when the level is cleared, and is compared with the stored
    /// best.
    /// </summary>
    public float Gamescore=0;
    public float highScore=0; 



    public float minutes;  
	public float seconds;  
    public GameObject game;

    public static bool movement = false;
    public static bool blockMyCursor = false;
    public static bool handler = false;

    public GameObject tempPointer;
    public GameObject Originalpointer;

    public static bool pointerHidden = false;
    public bool instiateOnetime = false;
    public Vector3 pointerLoc;
    public static bool pointerShown=false;

    /// <summary>
    /// Built from Screen.width at field setup. Input.mousePosition has its origin at the
    /// bottom-left, so this is the 200x200 pixel bottom-right corner where drag rotation is
    /// blocked.
    /// </summary>
    Rect rect = new Rect(Screen.width - 200, 0, 200, 200);
    public float distance = 12.0f;
    public float height = 5.0f;

    public float heightDamping = 2.0f;
    public float rotationDamping = 3.0f;

    float speed = 1;

    Vector3 abc = new Vector3(0, 0, 0);

    public GUISkin myskin;

    public static float cameraMoveDirection =12f;

    public static bool gamePaused = false;

    public Font robotoBoldCondeced;
    public Font mistral;
    public Texture timeTexture;
    public Texture HitsTexture;

    public bool gmeOverBool=false;

    /// <summary>
    /// Starts at 7, above the limit of 3 in Update, so it does not move until set lower elsewhere.
    /// </summary>
    public static float timeDelay=7;

    public GameObject pointerNew;

    public AudioClip bdSound;
    public AudioClip levelFailure;
    public AudioClip levelCleared2;

    public bool hitSoundOnceCleard = false;

    public bool isPauseAd = false;

	// Use this for initialization
    void Start()
    {//audio settings and few functions must exceute on start
        // Hides any banner still showing when the level starts.
        AdsManager.SharedObject().HideBanner();

        // These statics keep their values across scene reloads, so each one is set back to its
        // start value here.
        movement = false;
        blockMyCursor = false;
        nextLevel.levelCleared = 0;
        GameTime = shooterScript.gameTime;
        gameEnded = false;
        gmeOverBool = false;
        hitSoundOnceCleard = false;
        isPauseAd = false;

        // A "music" pref of 0 means music is on, so the background clip loops.
        if (PlayerPrefs.GetInt("music") == 0)
        {
            audio.loop = true;
            audio.clip = bdSound;
            audio.Play();
        }
    }

    /// <summary>
    /// Keeps a best score for each build index from 1 to 20 under the key
    /// "Level&lt;n&gt;_high_score". Any other index does nothing. PlayerPrefs.GetFloat returns 0
    /// for a missing key, so the first clear saves any positive score. Example: on level 3 with 40
    /// stored and Gamescore 55, 55 is saved and highScore still reads 40.
    /// </summary>
    void highScoreFinder()
    {
        switch (Application.loadedLevel)
        {
            case 1:
                highScore = PlayerPrefs.GetFloat("Level1_high_score");
                Debug.Log("Application.loadedLevel:" + Application.loadedLevel);
                if (Gamescore > highScore)
                {
                    PlayerPrefs.SetFloat("Level1_high_score", Gamescore);
                }

                break;

            case 2: 
                highScore = PlayerPrefs.GetFloat("Level2_high_score");
                if (Gamescore > highScore)
                {
                    PlayerPrefs.SetFloat("Level2_high_score", Gamescore);
                }
                break;

            case 3:
                highScore = PlayerPrefs.GetFloat("Level3_high_score");
                if (Gamescore > highScore)
                {
                    PlayerPrefs.SetFloat("Level3_high_score", Gamescore);
                }
                break;
            case 4:
                highScore = PlayerPrefs.GetFloat("Level4_high_score");
                if (Gamescore > highScore)
                {
                    PlayerPrefs.SetFloat("Level4_high_score", Gamescore);
                }
                break;
            case 5:
                highScore = PlayerPrefs.GetFloat("Level5_high_score");
                if (Gamescore > highScore)
                {
                    PlayerPrefs.SetFloat("Level5_high_score", Gamescore);
                }
                break;
            case 6:  
                highScore = PlayerPrefs.GetFloat("Level6_high_score");
                if (Gamescore > highScore)
                {
                    PlayerPrefs.SetFloat("Level6_high_score", Gamescore);
                }
                break;
            case 7:
                highScore = PlayerPrefs.GetFloat("Level7_high_score");
                if (Gamescore > highScore)
                {
                    PlayerPrefs.SetFloat("Level7_high_score", Gamescore);
                }
                break;
            case 8:
                highScore = PlayerPrefs.GetFloat("Level8_high_score");
                if (Gamescore > highScore)
                {
                    PlayerPrefs.SetFloat("Level8_high_score", Gamescore);
                }
                break;
            case 9:
                highScore = PlayerPrefs.GetFloat("Level9_high_score");
                if (Gamescore > highScore)
                {
                    PlayerPrefs.SetFloat("Level9_high_score", Gamescore);
                }
                break;
            case 10:
                highScore = PlayerPrefs.GetFloat("Level10_high_score");
                if (Gamescore > highScore)
                {
                    PlayerPrefs.SetFloat("Level10_high_score", Gamescore);
                }
                break;
            case 11:
                highScore = PlayerPrefs.GetFloat("Level11_high_score");
                if (Gamescore > highScore)
                {
                    PlayerPrefs.SetFloat("Level11_high_score", Gamescore);
                }
                break;
            case 12:
                highScore = PlayerPrefs.GetFloat("Level12_high_score");
                if (Gamescore > highScore)
                {
                    PlayerPrefs.SetFloat("Level12_high_score", Gamescore);
                }
                break;
            case 13:
                highScore = PlayerPrefs.GetFloat("Level13_high_score");
                if (Gamescore > highScore)
                {
                    PlayerPrefs.SetFloat("Level13_high_score", Gamescore);
                }
                break;
            case 14:
                highScore = PlayerPrefs.GetFloat("Level14_high_score");
                if (Gamescore > highScore)
                {
                    PlayerPrefs.SetFloat("Level14_high_score", Gamescore);
                }
                break;
            case 15:
                highScore = PlayerPrefs.GetFloat("Level15_high_score");
                if (Gamescore > highScore)
                {
                    PlayerPrefs.SetFloat("Level15_high_score", Gamescore);
                }
                break;
            case 16:
                highScore = PlayerPrefs.GetFloat("Level16_high_score");
                if (Gamescore > highScore)
                {
                    PlayerPrefs.SetFloat("Level16_high_score", Gamescore);
                }
                break;
            case 17:
                highScore = PlayerPrefs.GetFloat("Level17_high_score");
                if (Gamescore > highScore)
                {
                    PlayerPrefs.SetFloat("Level17_high_score", Gamescore);
                }
                break;
            case 18:
                highScore = PlayerPrefs.GetFloat("Level18_high_score");
                if (Gamescore > highScore)
                {
                    PlayerPrefs.SetFloat("Level18_high_score", Gamescore);
                }
                break;
            case 19:
                highScore = PlayerPrefs.GetFloat("Level19_high_score");
                if (Gamescore > highScore)
                {
                    PlayerPrefs.SetFloat("Level19_high_score", Gamescore);
                }
                break;
            case 20:
                highScore = PlayerPrefs.GetFloat("Level20_high_score");
                if (Gamescore > highScore)
                {
                    PlayerPrefs.SetFloat("Level20_high_score", Gamescore);
                }
                break;
        }
    
    }

  

    void Awake()
    {
      
    }






	void OnGUI(){

        // Scales by the real screen size over shooterScript.ScreenWidth and ScreenHeight, so every
        // hard-coded Rect below is placed in that reference space.
        Vector3 scale = new Vector3(Screen.width / shooterScript.ScreenWidth, Screen.height / shooterScript.ScreenHeight, 1.0f);
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);

        GUIStyle hudTextStyle = new GUIStyle(GUI.skin.label);
        GUIStyle scoreTextStyle = new GUIStyle(GUI.skin.label);
        scoreTextStyle.fontSize = 45;
        hudTextStyle.fontSize=45;
        hudTextStyle.normal.textColor = Color.white;
        scoreTextStyle.normal.textColor = Color.white;
        hudTextStyle.font = mistral;
        scoreTextStyle.font = robotoBoldCondeced; 
        //make the timer and hits texture visible

        GUI.DrawTexture(new Rect(0,40,263,126),HitsTexture);
        GUI.DrawTexture(new Rect(1044,40,263,126),timeTexture);

      
        GUI.Label(new Rect(110,98,250,80),""+ shooterScript.TotalStrokes,hudTextStyle);
        // minutes and seconds come from Update. Example: GameTime 75.4 gives minutes 1 and seconds
        // 15, shown as "01:15".
        GUI.Label(new Rect(1120,98,250,80),"0"+minutes+":"+seconds.ToString("00"),hudTextStyle);




        // With timeScale at 0, Time.deltaTime is 0, so the countdown in Update and the physics
        // both stop while paused.
        if (GUI.Button(new Rect(20, 650, 100, 100), "", myskin.customStyles[2]))    
        {
            Time.timeScale = 0;
            gamePaused = true;
            // Lets the banner be shown once per pause rather than on every OnGUI call.
            isPauseAd = true;
          
        }

        if (gamePaused)
        {
          // show ad when game pauses
            if (isPauseAd)
            {
                AdsManager.SharedObject().ShowBanner();
                isPauseAd = false;
            }
            GUI.DrawTexture(new Rect(0, 0, shooterScript.ScreenWidth, shooterScript.ScreenHeight), blackPati);
            GUI.DrawTexture(new Rect(290, 220, 648, 93), LevelPausedTexture);
            // Resume hides the banner and restores normal time without reloading.
            if (GUI.Button(new Rect(885, 438, 290, 82), "", myskin.customStyles[3]))
            {
                AdsManager.SharedObject().HideBanner();
                // Time.timeScale is global and survives scene loads, so each button that leaves a
                // frozen panel sets it back to 1.
                Time.timeScale = 1;
                gamePaused = false;
                 
            }

            if (GUI.Button(new Rect(508, 450, 281, 62), "", myskin.customStyles[4]))
            {
                 AdsManager.SharedObject().HideBanner();
                Time.timeScale = 1;
                gamePaused = false;
                // Reloads the current scene, and Start then resets the shared state.
                Application.LoadLevel(Application.loadedLevel);//Restart Level

            }

            if (GUI.Button(new Rect(185, 450, 182, 62), "", myskin.customStyles[5]))//go to home screen the menu screen
            {
                AdsManager.SharedObject().HideBanner();
                Application.LoadLevel("mainMenu");
                gamePaused = false;
       
                // Tells the menu scene which screen to open.
                mainMenu.ScreenNo = 1;
                Time.timeScale = 1;

            }

        }

        // Reached when the countdown drops to 1 second or less, or when gameover forces GameTime
        // to 1.
        if (GameTime <= 1)
        {

            GUI.DrawTexture(new Rect(0, 0, shooterScript.ScreenWidth, shooterScript.ScreenHeight), blackPati);
            GUI.DrawTexture(new Rect(290, 250, 648, 93), gmeOverTexture);

            // The flag is set by gameover on collision and cleared here, so the banner is
            // requested once.
            if (gameover.isGameOverAd)
            {
                AdsManager.SharedObject().ShowBanner();
                gameover.isGameOverAd = false;
            }

            // OnGUI runs many times while the panel shows, so this guard freezes time and plays
            // the failure sound only once. A "sound" pref of 0 means sound is on.
            if (!gmeOverBool)
               { 
                    gmeOverBool = true;
                    Time.timeScale = 0;
                    if (PlayerPrefs.GetInt("sound") == 0)
                    {
                        audio.PlayOneShot(levelFailure);
                    }  
               }


            if (GUI.Button(new Rect(330, 445, 182, 62),"",myskin.customStyles[33]))
            {
                AdsManager.SharedObject().HideBanner();
                Time.timeScale = 1;
                mainMenu.ScreenNo = 1;
                Application.LoadLevel("mainMenu");
            }

            if (GUI.Button(new Rect(610, 438, 281, 62),"",myskin.customStyles[34]))
            {
                AdsManager.SharedObject().HideBanner();
                Time.timeScale = 1;
                Application.LoadLevel(Application.loadedLevel);
            }


        }


        // nextLevel sets this to 1 when the level is cleared, and Start resets it to 0. timeScale
        // is not changed here, so deltaTime keeps advancing.
        if (nextLevel.levelCleared == 1)
        {



                 // Time since the clear, used below to delay the clear sound.
                 nextLevel.timeAfterhole+=Time.deltaTime;

                 GUI.DrawTexture(new Rect(0, 0, shooterScript.ScreenWidth, shooterScript.ScreenHeight), blackPati);
                 GUI.DrawTexture(new Rect(290, 140, 648, 93), LevelClearedTexture);


                 //show interstitialAd
                 if (nextLevel.isLevelCompleteAd && Application.loadedLevel % 4 == 0) 
                 {
                     // The interstitial appears only on build indices divisible by 4 (4, 8, 12,
                     // 16, 20). Clearing the flag limits it to one request per clear.
                     AdsManager.SharedObject().ShowInterstitialAd();
                     nextLevel.isLevelCompleteAd = false;
                 }



                 if (!hitSoundOnceCleard)
                 {
                     // The sound plays once, on the first OnGUI call that finds between 2 and 3
                     // seconds passed since the clear.
                     if (nextLevel.timeAfterhole >= 2f && nextLevel.timeAfterhole <= 3f)
                     {
                         hitSoundOnceCleard = true;
                         if (PlayerPrefs.GetInt("sound") == 0)
                         {
                             audio.PlayOneShot(levelCleared2);
                         }
                     }

                 }
          


                 // Setting gameEnded stops the countdown in Update, so GameTime and the score stay
                 // fixed from now on. The best is looked up and saved once, so highScore keeps the old one.
                 Gamescore = Mathf.Floor(GameTime);
                 if (!gameEnded) highScoreFinder();//find high score
                 gameEnded = true;

                 GUI.Label(new Rect(460, 290, 340, 80), "SCORE: " + Gamescore, scoreTextStyle);//score label to show details
                 GUI.Label(new Rect(460, 240, 340, 80), "HIGHSCORE: " + highScore, scoreTextStyle);//score label to show details
                 GUI.Label(new Rect(460, 340, 340, 80), "STROKES: " + shooterScript.TotalStrokes, scoreTextStyle);//score label to show details


                 if (GUI.Button(new Rect(185, 450, 182, 62), "", myskin.customStyles[33]))//go to home screen the menu screen
                 {


                     Application.LoadLevel("mainMenu");
                     mainMenu.ScreenNo = 1;


                     // The key is the next build index as a string, for example "6" after clearing
                     // level 5. Application.loadedLevel still gives the current scene within this
                     // call, because the load takes effect later.
                     PlayerPrefs.SetString((Application.loadedLevel + 1) + "", "on");//unlocking next level here

                 }

                 if (GUI.Button(new Rect(508, 450, 281, 62), "", myskin.customStyles[34]))//restart level
                 {

                     Application.LoadLevel(Application.loadedLevel);
                     PlayerPrefs.SetString((Application.loadedLevel + 1) + "", "on");

                 }



                 if (GUI.Button(new Rect(885, 438, 184, 62), "", myskin.customStyles[35]))//next level button
                 {
                     // Build index 20 is the last level handled, so Next goes back to the menu
                     // instead of loading index 21.
                     if(Application.loadedLevel==20){
                         Application.LoadLevel("mainMenu");
                         mainMenu.ScreenNo = 1;
                     }else{
                         Application.LoadLevel(Application.loadedLevel + 1);

                     }
                     PlayerPrefs.SetString((Application.loadedLevel + 1) + "", "on");



                 }

             


        }



    }


    void Update()
    {


     // Skipped once the level is cleared, which freezes GameTime and the score.
     if  (gameEnded==false){
            GameTime -= Time.deltaTime;                  //Decriments the float value
            minutes = Mathf.Floor(GameTime / 60f);       //Divides the float value by 60 and rounds it down
            seconds = Mathf.Floor(GameTime % 60f);    //Uses the modulo to display the correct number of seconds.

     }

        // It only grows while at or below 3, so once lowered elsewhere it climbs and stops just
        // past 3. Mathf.Round then gives 3 in the pointer check below.
        if (timeDelay <= 3)
        {
            timeDelay += Time.deltaTime;
        }
     

        // Hides the pointer once per shot. pointerHidden is static and is not reset in Start.
        if (shooterScript.shotReleased && !pointerHidden)
        {

            pointerHidden = true;
            pointerNew.SetActive(false);

        }



        // The pointer returns only after shooterScript flags a reset, the delay has settled near
        // 3, and the inner check finds a ball speed of exactly 0.
        if (shooterScript.resetGame && !pointerShown&&(Mathf.Round(timeDelay)==3))
        {
            if(target.GetComponent<Rigidbody>().velocity.magnitude <=1.3f)
            {
                if (target.GetComponent<Rigidbody>().velocity.magnitude == 0f)
                {
                    pointerShown = true;
                    // Clears the reset flag and re-enables drag rotation, so this block runs once
                    // per stop.
                    shooterScript.resetGame = false;
                    movement = false;
                    pointerNew.SetActive(true);
                }
                
            }
           
        }



        // Follow camera: the camera sits distance units behind the ball along its own current yaw,
        // at the ball's height plus height. Example: with yaw 0, distance 12 and height 5, it sits
        // at the ball plus (0, 5, -12).
        float wantedRotationAngle = target.eulerAngles.y;
        float wantedHeight = target.position.y + height;


        float currentRotationAngle = transform.eulerAngles.y;
        float currentHeight = transform.position.y;


        currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);

        Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

        Vector3 pos;
        pos = target.position;
        pos -= currentRotation * Vector3.forward * distance;
        pos.y = wantedHeight;
        transform.position = pos;


        // LookAt points the camera at the ball, and the end of Update then resets the pitch.
        transform.LookAt(target);


       // handler is only ever set true here, while blockMyCursor follows the cursor on every
       // frame.
       if (rect.Contains(Input.mousePosition))
           {
             handler = true;
             blockMyCursor = true;
           }
       else
           {
               blockMyCursor = false;

           }


       // Rotation is allowed only while the ball is not moving and the cursor is outside the
       // blocked corner.
       if (Input.GetMouseButton(0) && movement == false && blockMyCursor == false)
       {


            
          
           // Input.GetTouch(0) needs an active touch, so this rotation path turns only on a touch
           // screen.
           if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved)

           {
                 
               // The camera and tempPointer are turned by the same angle around the ball, so the
               // pointer stays lined up with the view. Each unit of Mouse X gives 2 degrees.
               transform.RotateAround(target.position, Vector3.up, Input.GetAxis("Mouse X") * 2);
               tempPointer.transform.RotateAround(target.position, Vector3.up, Input.GetAxis("Mouse X") * 2);

               Debug.Log("down");
           }

       }


        // Keeps the yaw from LookAt and the drag but fixes the pitch at about 8.27 degrees,
        // whatever the height difference.
        transform.eulerAngles = new Vector3(8.269979f, transform.eulerAngles.y, transform.eulerAngles.z);
    }
}
