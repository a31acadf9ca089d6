/*
 * Runs a timed truck-parking level. Each frame it counts the static `time` down, shows it as mm:ss
 * on `timetext`, and raises the time-up or crash panels when time runs out or `backhitt` is set.
 * Mouse releases are raycast through `test` and matched by collider name to the pause, resume,
 * menu, next and retry actions. These actions toggle UI objects, Time.timeScale and audio volume,
 * and send "pausestatus" to the object tagged "truck". Touching "p1" ends the level: it grades the
 * run in checkstars and raises the "OpenLevels" pref. Touching anything tagged "huddles" shows the
 * crash panel. Within this class, the static timer, level number, save key and spawn pose are
 * assigned only by checklevel (called from "next") and by retry.
 */
using UnityEngine;

public class park : MonoBehaviour
{
    /// <summary>
    /// Lit yellow again by next and retry, and turned green when the truck reaches "p1".
    /// </summary>
    public Light end;
    /// <summary>
    /// Camera whose view turns the mouse position into the picking ray in Update.
    /// </summary>
    public Camera test;
    public bool leftstand;
    public bool rightstand;
    public bool backstand;
    /// <summary>
    /// Not read or written anywhere in this class.
    /// </summary>
    public GameObject btn;
    /// <summary>
    /// Backdrop enabled behind every overlay (pause, crash, time-up, level-up) and disabled when
    /// the overlays close.
    /// </summary>
    public GameObject Scenebg;
    public GameObject Menubtn;
    /// <summary>
    /// Retry button panel. Its collider name must be "retey" for the retry branch in Update to
    /// fire.
    /// </summary>
    public GameObject Retry;
    public GameObject Resume;
    public GameObject Next;
    /// <summary>
    /// Crash panel, shown on a "huddles" collision or while `backhitt` is true.
    /// </summary>
    public GameObject Crached;
    /// <summary>
    /// Level-complete panel, shown on reaching "p1" and hidden by next or retry.
    /// </summary>
    public GameObject Levelup;
    /// <summary>
    /// Panel shown once `time` drops to zero or below.
    /// </summary>
    public GameObject Timeup;
    /// <summary>
    /// The pause overlay itself. `pausebtn` is the in-game button that opens it.
    /// </summary>
    public GameObject pause;
    /// <summary>
    /// Hidden when a level ends or crashes, so pausing is impossible from those screens. The next
    /// and retry actions show it again.
    /// </summary>
    public GameObject pausebtn;
    /// <summary>
    /// Transform reset to the saved spawn pose on retry and placed per level in checklevel. Pause
    /// messages go to whatever FindWithTag("truck") returns, which this field does not control.
    /// </summary>
    public GameObject truck;
    /// <summary>
    /// Moved to each level's position in checklevel. Its own state is never changed here.
    /// </summary>
    public GameObject light;
    /// <summary>
    /// Level1 through Level30 are per-level root objects. checklevel deactivates the finished one
    /// and activates the next.
    /// </summary>
    public GameObject Level1;
    public GameObject Level2;
    public GameObject Level3;
    public GameObject Level4;
    public GameObject Level5;
    public GameObject Level6;
    public GameObject Level7;
    public GameObject Level8;
    public GameObject Level9;
    public GameObject Level10;
    public GameObject Level11;
    public GameObject Level12;
    public GameObject Level13;
    public GameObject Level14;
    public GameObject Level15;
    public GameObject Level16;
    public GameObject Level17;
    public GameObject Level18;
    public GameObject Level19;
    public GameObject Level20;
    public GameObject Level21;
    public GameObject Level22;
    public GameObject Level23;
    public GameObject Level24;
    public GameObject Level25;
    public GameObject Level26;
    public GameObject Level27;
    public GameObject Level28;
    public GameObject Level29;
    public GameObject Level30;
    /// <summary>
    /// Rotation reset to identity by next and retry.
    /// </summary>
    public GameObject com;




    /// <summary>
    /// Level number, 1 to 30. checklevel switches on it and then sets it to the following level.
    /// OnCollisionEnter compares it against the saved "OpenLevels" count.
    /// </summary>
    public static int curntlevel;
    /// <summary>
    /// Spawn position saved by checklevel and reapplied to `truck` on retry.
    /// </summary>
    public static Vector3 truckposition;
    /// <summary>
    /// Spawn Euler angles, paired with truckposition and reapplied on retry.
    /// </summary>
    public static Vector3 truckrotation;
    /// <summary>
    /// The level's full time limit. Retry copies it back into `time`.
    /// </summary>
    public static float chechtime;
    /// <summary>
    /// Seconds remaining. It is decremented every frame and can go negative, since nothing clamps
    /// it.
    /// </summary>
    public static float time;
    /// <summary>
    /// Time limit used as the denominator when checkstars grades a finish.
    /// </summary>
    public static float retime;
    /// <summary>
    /// PlayerPrefs key under which checkstars stores the best grade for the current level.
    /// </summary>
    public static string lodedlevel;
    /// <summary>
    /// Static crash flag. While true, Update re-shows the crash panel every frame. Only next and
    /// retry clear it.
    /// </summary>
    public static bool backhitt;
    
    public TextMesh timetext;
    private bool contanerok;
    bool pauseEnabled;
	
    /// <summary>
    /// Reused every frame. `hit` is only meaningful on frames where Physics.Raycast returned true.
    /// </summary>
    private Ray ray;
    private RaycastHit hit;
    
    // Use this for initialization
    void Start()
    {
        // Hides every result overlay so the level starts clean. Resume and pausebtn keep whatever
        // state the scene gave them.
        contanerok=false;
        // Static fields survive scene reloads in Unity, so the crash flag must be cleared here or
        // a crash from the previous scene would show at once.
        backhitt = false;
        Scenebg.SetActive(false);
        Menubtn.SetActive(false);
        Retry.SetActive(false);
        Next.SetActive(false);
        Crached.SetActive(false);
        Levelup.SetActive(false);
        Timeup.SetActive(false);
        pause.SetActive(false);


    }
    
    // Update is called once per frame
    void Update()
    {
        // Checked every frame, so the crash overlay is re-enabled and "pausestatus" true is resent
        // each frame until the flag is cleared. Unlike the collision crash path, this does not
        // freeze Time.timeScale or hide pausebtn.
        if (backhitt)
        {
           // FindWithTag returns null when no active object has the "truck" tag, so this needs one
           // present. SendMessageUpwards calls "pausestatus" on that object and its parents.
           GameObject.FindWithTag("truck").SendMessageUpwards("pausestatus", true);
            Scenebg.SetActive(true);
            Crached.SetActive(true);
            Menubtn.SetActive(true);
            Retry.SetActive(true);
        }

        
       
        
        // Time.deltaTime is scaled by Time.timeScale, so the countdown stops while the scale is 0
        // (pause, level complete, crash by collision) and resumes when it returns to 1.
        time -= Time.deltaTime;

        // The cast applies to `time` before dividing, truncating toward zero. For example, 75.8
        // seconds becomes 75, giving min 1 and sec 15, which displays as "01:15".
        int min = (int)time / 60;
        int sec = (int)time % 60;
        // The text only refreshes while time is positive, so at zero it keeps the last shown value
        // and the time-up branch runs every frame instead.
        if (time > 0)
        {
            // The "00" format pads both parts to two digits, so 9 seconds shows as "00:09".
            timetext.text = string.Format("{0:00}:{1:00}", min, sec);
        }
        else
        {
            // This path leaves Time.timeScale at 1, so `time` keeps falling below zero and these
            // objects are re-enabled on every frame until retry resets the timer.
            GameObject.FindWithTag("truck").SendMessageUpwards("pausestatus", true);
            Scenebg.SetActive(true);
            Timeup.SetActive(true);
            Menubtn.SetActive(true);
            Retry.SetActive(true);
         }
        
            // Turns red for the last ten seconds, and stays red below zero. Only the next and
            // retry actions set it back to green.
            if (time < 10)
            {
                timetext.color = Color.red;
            }
        
        
        // A ray from the camera through the current mouse position, used to pick whichever button
        // collider lies under the pointer.
        ray = test.ScreenPointToRay(Input.mousePosition);
		// Only the nearest collider is reported, and colliders on inactive objects are not hit, so
		// hidden buttons cannot be clicked.
		if (Physics.Raycast(ray, out hit ))
		{
			if(Input.GetMouseButtonDown(0))
			{
				
			}
            // Actions fire on button release, not on press, and only if the release happens while
            // the ray hits something.
            if (Input.GetMouseButtonUp(0))
            {
                // Branches match the hit collider's object name exactly and case-sensitively. Each
                // branch first hands AdController a section id and display type and calls loadAd
                // before doing its own work.
                if (hit.collider.name == "pause")
                {
		
					AdController.initAdWithSectionId("YOUR_AD_SECTION_ID", AdController.TYPE_DISPLAY);
					AdController.loadAd();
					pauseEnabled=true;
					// Pausing mutes all audio through the global listener volume, and a time scale
					// of 0 freezes physics and the countdown together.
					AudioListener.volume =0;
					Time.timeScale = 0;
					Screen.showCursor = true;
					Scenebg.SetActive(true);
					pause.SetActive(true);
					Resume.SetActive(true);
					Retry.SetActive(true);
					GameObject.FindWithTag("truck").SendMessageUpwards("pausestatus", true);
                }
                // Undoes the pause branch. It restores scale and volume, hides the pause overlay,
                // Resume and Retry, and tells the truck it is no longer paused.
                if (hit.collider.name == "resume")
                {
					AdController.initAdWithSectionId("YOUR_AD_SECTION_ID", AdController.TYPE_DISPLAY);
					AdController.loadAd();
					Debug.Log ("resume");
					pauseEnabled=false;
                    
                    Time.timeScale = 1;
                    AudioListener.volume = 1;
                    Screen.showCursor = true;
                    Scenebg.SetActive(false);
                    pause.SetActive(false);
                    Resume.SetActive(false);
                    Retry.SetActive(false);
                    GameObject.FindWithTag("truck").SendMessageUpwards("pausestatus", false);
                }
                // Uses a different AdController section id from the other branches before leaving
                // for the "levelSelect 1" scene.
                if (hit.collider.name == "menu")
                {
					AdController.initAdWithSectionId("YOUR_MENU_AD_SECTION_ID", AdController.TYPE_DISPLAY);
					AdController.loadAd();
                    Application.LoadLevel("levelSelect 1");
                    // Time.timeScale is global and is not reset by a scene change, so the 0 set by
                    // the pause or end panels would otherwise carry over.
                    Time.timeScale = 1;
                }
                // Clears every overlay and the crash flag, restores the time scale and colours,
                // and only then advances the level layout.
                if (hit.collider.name == "next")
                {
					AdController.initAdWithSectionId("YOUR_AD_SECTION_ID", AdController.TYPE_DISPLAY);
					AdController.loadAd();
                    GameObject.FindWithTag("truck").SendMessageUpwards("pausestatus", false);
                    Scenebg.SetActive(false);
                    Crached.SetActive(false);
                    Menubtn.SetActive(false);
                    Retry.SetActive(false);
                    backhitt = false;
                    Levelup.SetActive(false);
                    pausebtn.SetActive(true);
                    Timeup.SetActive(false);
                    Next.SetActive(false);
                    end.color = Color.yellow;
                    Time.timeScale = 1;
                    com.transform.rotation = Quaternion.Euler(0, 0, 0);
                    timetext.color = Color.green;

                    // checklevel reads curntlevel and then moves it one level on, so each advance
                    // must call it exactly once. A second call would skip a level.
                    checklevel();

                }
                // Returns to a playable state from any overlay (pause, crash, time-up or level
                // complete). It then restores the timer and truck pose last saved by checklevel.
                if (hit.collider.name == "retey")
                {
					AdController.initAdWithSectionId("YOUR_AD_SECTION_ID", AdController.TYPE_DISPLAY);
					AdController.loadAd();
                    GameObject.FindWithTag("truck").SendMessageUpwards("pausestatus", false);
                                  
                    Scenebg.SetActive(false);
                    pauseEnabled=false;
                    backhitt = false;
                    Time.timeScale = 1;
                    AudioListener.volume = 1;
                    Screen.showCursor = true;
                    Crached.SetActive(false);
                    Menubtn.SetActive(false);
                    Retry.SetActive(false);
                    Levelup.SetActive(false);
                    Timeup.SetActive(false);
                    pause.SetActive(false);
                    Resume.SetActive(false);
                    Next.SetActive(false);
                    pausebtn.SetActive(true);
                    timetext.color = Color.green;
                    

                    end.color = Color.yellow;
                    // Restores the full limit for the current level. For example, after
                    // checklevel's case 1 this is 40 seconds.
                    time = chechtime;
                    Time.timeScale = 1;
                    print(" time " + time);
                    print("  check time " + chechtime);
                    com.transform.rotation = Quaternion.Euler(0, 0, 0);

                    // Puts the truck back on the spawn pose that checklevel recorded for this
                    // level.
                    truck.transform.position = truckposition;
                    truck.transform.eulerAngles = truckrotation;




                }
            }
		}
    }
   
        

		
    /// <summary>
    /// Unity calls this when this object's collider starts touching another collider, with a
    /// Rigidbody on at least one of them.
    /// </summary>
    void OnCollisionEnter(Collision coll1)
    {
        
		
        // Reaching the object named "p1" completes the level.
        if (coll1.gameObject.name == "p1")
        {

            end.color = Color.green;
            GameObject.FindWithTag("truck").SendMessageUpwards("pausestatus", true);
            Scenebg.SetActive(true);
            Levelup.SetActive(true);
            Menubtn.SetActive(true);
            Next.SetActive(true);
            pausebtn.SetActive(false);
            // Freezing the time scale stops the countdown, so `time` keeps the remaining seconds
            // at the moment of arrival for checkstars and the panel.
            Time.timeScale = 0;
            // Grades the run before the unlock count is updated. The two steps are independent,
            // and both use the current level number.
            checkstars();
			// GetInt returns 0 for a missing key, so a first win on level 1 stores 2. The count
			// only ever grows: with OpenLevels at 5, replaying level 2 leaves it at 5.
			if (curntlevel >= PlayerPrefs.GetInt("OpenLevels"))
			{
				PlayerPrefs.SetInt("OpenLevels", curntlevel + 1);
			}
        }

        // Anything tagged "huddles" counts as a crash. Unlike the backhitt path, this also freezes
        // time and hides pausebtn.
        if (coll1.gameObject.tag == "huddles")
        {
            GameObject.FindWithTag("truck").SendMessageUpwards("pausestatus", true);
            Scenebg.SetActive(true);
            Crached.SetActive(true);
            Menubtn.SetActive(true);
            pausebtn.SetActive(false);
            Retry.SetActive(true);
            Time.timeScale = 0;
		}


    }

    /// <summary>
    /// Moves from the level just finished, given by curntlevel, to the next one. Cases 1 to 29 each
    /// place the truck and light and copy the truck pose into truckposition and truckrotation for
    /// retry. They set curntlevel to n+1, give time, retime and chechtime the same limit, set
    /// lodedlevel to "lvl" plus the new number, set fog, and swap Level n off and Level n+1 on.
    /// Values outside 1 to 30 match no case and change nothing.
    /// </summary>
    void checklevel()
    {
        switch (curntlevel)
        {
            // Example: after level 1 the truck starts facing 90 degrees about Y, the timer is 40
            // seconds, and grades save under "lvl2".
            case 1:
                truck.transform.position = new Vector3(201.6325f, 2.131332f, 188.0988f);
                truckposition = new Vector3(201.6325f, 2.131332f, 188.0988f);
                light.transform.position = new Vector3(256.3495f, 1.098204f, 232.8200f);
                truck.transform.eulerAngles = new Vector3(0, 90f, 0);
                truckrotation = new Vector3(0, 90f, 0);
                curntlevel = 2;
                time = 40f;
                retime = 40f;
                chechtime = 40f;
                lodedlevel = "lvl2";
                // RenderSettings.fog is a global scene setting, so every case sets it explicitly.
                // Otherwise the previous level's fog would carry over.
                RenderSettings.fog = false;
                Level1.SetActive(false);
                Level2.SetActive(true);
                break;
            case 2:
                light.transform.position = new Vector3(278.2142f, 1.098204f, 260.2281f);
                truck.transform.position = new Vector3(224.6866f, 2.131332f, 159.8121f);
                truckposition = new Vector3(224.6866f, 2.131332f, 159.8121f);
                truck.transform.eulerAngles = new Vector3(0, 0f, 0);
                truckrotation = new Vector3(0, 0f, 0);
                curntlevel = 3;
                retime = 50;
                time = 50f;
                chechtime = 50f;
                lodedlevel = "lvl3";
                RenderSettings.fog = false;
                Level2.SetActive(false);
                Level3.SetActive(true);
                break;
            case 3:
                light.transform.position = new Vector3(291.4604f, 1.098204f, 232.8999f);
                truck.transform.position = new Vector3(248.4891f, 2.131332f, 186.5727f);
                truckposition = new Vector3(248.4891f, 2.131332f, 186.5727f);
                truck.transform.eulerAngles = new Vector3(0, 0, 0);
                truckrotation = new Vector3(0, 0, 0);
                curntlevel = 4;
                retime = 50;
                time = 50;
                chechtime = 50;
                lodedlevel = "lvl4";
                RenderSettings.fog = false;
                Level4.SetActive(true);
                Level3.SetActive(false);
                break;
            case 4:
                light.transform.position = new Vector3(291.4604f, 1.098204f, 231.7522f);
                truck.transform.position = new Vector3(223.9118f, 2.131332f, 165.7934f);
                truckposition = new Vector3(223.9118f, 2.131332f, 165.7934f);
                truck.transform.eulerAngles = new Vector3(0, 35f, 0);
                truckrotation = new Vector3(0, 35f, 0);
                curntlevel = 5;
                retime = 60f;
                time = 60f;
                chechtime = 60f;
                lodedlevel = "lvl5";
                RenderSettings.fog = false;
                Level5.SetActive(true);
                Level4.SetActive(false);
                break;
            case 5:
                light.transform.position = new Vector3(268.0223f, 1.098204f, 181.2890f);
                truck.transform.position = new Vector3(199.5275f, 2.131332f, 165.7934f);
                truckposition = new Vector3(199.5275f, 2.131332f, 165.7934f);
                truck.transform.eulerAngles = new Vector3(0, 0, 0);
                truckrotation = new Vector3(0, 0, 0);
                curntlevel = 6;
                retime = 60f;
                time = 60f;
                chechtime = 60f;
                lodedlevel = "lvl6";
                // Level 6 is the first level in this switch to turn fog on.
                RenderSettings.fog = true;
                Level6.SetActive(true);
                Level5.SetActive(false);
                break;
            case 6:
                light.transform.position = new Vector3(183.1925f, 1.098204f, 305.1227f);
                truck.transform.position = new Vector3(218.2643f, 2.131332f, 127.7203f);
                truckposition = new Vector3(218.2643f, 2.131332f, 127.7203f);
                truck.transform.eulerAngles = new Vector3(0, 0, 0);
                truckrotation = new Vector3(0, 0, 0);
                curntlevel = 7;
                retime = 80f;
                time = 80f;
                chechtime = 80f;
                lodedlevel = "lvl7";
                RenderSettings.fog = false;
                Level7.SetActive(true);
                Level6.SetActive(false);
                break;
            case 7:
                light.transform.position = new Vector3(284.6105f, 1.098204f, 199.6317f);
                truck.transform.position = new Vector3(221.8325f, 2.131332f, 153.4403f);
                truckposition = new Vector3(221.8325f, 2.131332f, 153.4403f);
                truck.transform.eulerAngles = new Vector3(0, 0, 0);
                truckrotation = new Vector3(0, 0, 0);
                curntlevel = 8;
                retime = 140f;
                chechtime = 140f;
                time = 140f;
                lodedlevel = "lvl8";
                RenderSettings.fog = false;
                Level8.SetActive(true);
                Level7.SetActive(false);
                break;
            case 8:
                light.transform.position = new Vector3(184.1593f, 1.098204f, 305.5200f);
                truck.transform.position = new Vector3(217.6159f, 2.131332f, 319.8720f);
                truckposition = new Vector3(217.6159f, 2.131332f, 319.8720f);
                truck.transform.eulerAngles = new Vector3(0, 180f, 0);
                truckrotation = new Vector3(0, 180f, 0);
                curntlevel = 9;
                retime = 140f;
                chechtime = 140f;
                time = 140f;
                lodedlevel = "lvl9";
                RenderSettings.fog = false;
                Level9.SetActive(true);
                Level8.SetActive(false);
                break;
            case 9:
                light.transform.position = new Vector3(184.1593f, 1.098204f, 305.5200f);
                truck.transform.position = new Vector3(184.1728f, 2.131332f, 305.4101f);
                truckposition = new Vector3(184.1728f, 2.131332f, 305.4101f);
                truck.transform.eulerAngles = new Vector3(0, 90f, 0);
                truckrotation = new Vector3(0, 90f, 0);
                curntlevel = 10;
                retime = 140f;
                chechtime = 140f;
                time = 140f;
                lodedlevel = "lvl10";
                RenderSettings.fog = true;
                Level10.SetActive(true);
                Level9.SetActive(false);
                break;
            // From this case on, the truck and light use a different coordinate range from levels
            // 1 to 10, while the truck height stays the same.
            case 10:
                light.transform.position = new Vector3(871.7534f, 1.007440f,1068.1390f);
                truck.transform.position = new Vector3(864.9086f,2.131332f,972.6664f);
                truckposition = new Vector3(864.9086f, 2.131332f, 972.6664f);
                truck.transform.eulerAngles = new Vector3(0, 0, 0);
                truckrotation = new Vector3(0, 0, 0);
                curntlevel = 11;
                retime = 50;
                chechtime = 50;
                time = 50;
                lodedlevel = "lvl11";
                RenderSettings.fog = false;
                Level10.SetActive(false);
                Level11.SetActive(true);
                break;
            case 11:
                light.transform.position = new Vector3(871.7534f, 1.007440f,1068.1390f);
                truck.transform.position = new Vector3(864.9086f, 2.131332f, 972.6664f);
                truckposition = new Vector3(864.9086f, 2.131332f, 972.6664f);
                truck.transform.eulerAngles = new Vector3(0, 0, 0);
                truckrotation = new Vector3(0, 0, 0);
                curntlevel = 12;
                retime = 70f;
                chechtime = 70f;
                time = 70f;
                lodedlevel = "lvl12";
                RenderSettings.fog = false;
                Level11.SetActive(false);
                Level12.SetActive(true);
                break;
            case 12:
                light.transform.position = new Vector3(871.7534f, 1.007440f, 1068.1390f);
                truck.transform.position = new Vector3(868.2099f, 2.131332f, 974.0737f);
                truckposition = new Vector3(868.2099f, 2.131332f, 974.0737f);
                truck.transform.eulerAngles = new Vector3(0, 0, 0);
                truckrotation = new Vector3(0, 0, 0);
                curntlevel = 13;
                retime = 120f;
                chechtime = 120f;
                time = 120f;
                lodedlevel = "lvl13";
                RenderSettings.fog = false;
                Level12.SetActive(false);
                Level13.SetActive(true);
                break;
            case 13:
                light.transform.position = new Vector3(733.2214f, 1.007440f, 982.649f);
                truck.transform.position = new Vector3(868.2099f,2.131332f,974.0737f);
                truckposition = new Vector3(868.2099f, 2.131332f, 974.0737f);
                truck.transform.eulerAngles = new Vector3(0, 0, 0);
                truckrotation = new Vector3(0, 0, 0);
                curntlevel = 14;
                retime = 160f;
                chechtime = 160f;
                time = 160f;
                lodedlevel = "lvl14";
                RenderSettings.fog = true;
                Level13.SetActive(false);
                Level14.SetActive(true);
                break;
            case 14:
                light.transform.position = new Vector3(956.7443f,1.007440f,1049.8910f);
                truck.transform.position = new Vector3(868.2099f,2.131332f,974.0737f);
                truckposition = new Vector3(868.2099f, 2.131332f, 974.0737f);
                truck.transform.eulerAngles = new Vector3(0, 0, 0);
                truckrotation = new Vector3(0, 0, 0);
                curntlevel = 15;
                retime = 160f;
                chechtime = 160f;
                time = 160f;
                lodedlevel = "lvl15";
                RenderSettings.fog = true;
                Level14.SetActive(false);
                Level15.SetActive(true);
                break;
            case 15:
                light.transform.position = new Vector3(765.7670f,1.007440f,1393.0380f);
                truck.transform.position = new Vector3(868.2099f,2.131332f,974.0737f);
                truckposition = new Vector3(868.2099f, 2.131332f, 974.0737f);
                truck.transform.eulerAngles = new Vector3(0, 0, 0);
                truckrotation = new Vector3(0, 0, 0);
                curntlevel = 16;
                retime = 160f;
                chechtime = 160f;
                time = 160f;
                lodedlevel = "lvl16";
                RenderSettings.fog = false;
                Level15.SetActive(false);
                Level16.SetActive(true);
                break;
            case 16:
                light.transform.position = new Vector3(765.5923f,1.007440f,1084.8780f);
                truck.transform.position = new Vector3(868.2099f,2.131332f,974.0737f);
                truckposition = new Vector3(868.2099f, 2.131332f, 974.0737f);
                truck.transform.eulerAngles = new Vector3(0, 0, 0);
                truckrotation = new Vector3(0, 0, 0);
                curntlevel = 17;
                retime = 160f;
                chechtime = 160f;
                time = 160f;
                lodedlevel = "lvl17";
                RenderSettings.fog = false;
                Level16.SetActive(false);
                Level17.SetActive(true);
                break;
            case 17:
                light.transform.position = new Vector3(803.4669f,1.007440f,1155.355f);
                truck.transform.position = new Vector3(868.2099f,2.131332f,974.0737f);
                truckposition = new Vector3(868.2099f, 2.131332f, 974.0737f);
                truck.transform.eulerAngles = new Vector3(0, 0, 0);
                truckrotation = new Vector3(0, 0, 0);
                curntlevel = 18;
                retime = 170f;
                chechtime = 170f;
                time = 170f;
                lodedlevel = "lvl18";
                RenderSettings.fog = false;
                Level17.SetActive(false);
                Level18.SetActive(true);
                break;
            case 18:
                light.transform.position = new Vector3(768.3046f,1.007440f,1346.192f);
                truck.transform.position = new Vector3(868.2099f,2.131332f,961.3733f);
                truckposition = new Vector3(868.2099f, 2.131332f, 961.3733f);
                truck.transform.eulerAngles = new Vector3(0, 0, 0);
                truckrotation = new Vector3(0, 0, 0);
                curntlevel = 19;
                retime = 190f;
                chechtime = 190f;
                time = 190f;
                lodedlevel = "lvl19";
                RenderSettings.fog = true;
                Level18.SetActive(false);
                Level19.SetActive(true);
                break;
            case 19:
                light.transform.position = new Vector3(952.1759f,1.007440f,918.5236f);
                truck.transform.position = new Vector3(868.2099f,2.131332f,961.3733f);
                truckposition = new Vector3(868.2099f, 2.131332f, 961.3733f);
                truck.transform.eulerAngles = new Vector3(0, 0, 0);
                truckrotation = new Vector3(0, 0, 0);
                curntlevel = 20;
                retime = 210f;
                chechtime = 210f;
                time = 210f;
                lodedlevel = "lvl20";
                RenderSettings.fog = true;
                Level19.SetActive(false);
                Level20.SetActive(true);
                break;
            case 20:
                light.transform.position = new Vector3(883.2263f,1.007440f,1086.386f);
                truck.transform.position = new Vector3(868.2099f,2.131332f,961.3733f);
                truckposition = new Vector3(868.2099f, 2.131332f, 961.3733f);
                truck.transform.eulerAngles = new Vector3(0, 0, 0);
                truckrotation = new Vector3(0, 0, 0);
                curntlevel = 21;
                retime = 220f;
                chechtime = 220f;
                time = 220f;
                lodedlevel = "lvl21";
                RenderSettings.fog = false;
                Level20.SetActive(false);
                Level21.SetActive(true);
                break;
            case 21:
                light.transform.position = new Vector3(694.3683f,1.007440f,1420.364f);
                truck.transform.position = new Vector3(868.2099f,2.131332f,961.3733f);
                truckposition = new Vector3(868.2099f, 2.131332f, 961.3733f);
                truck.transform.eulerAngles = new Vector3(0, 0, 0);
                truckrotation = new Vector3(0, 0, 0);
                curntlevel = 22;
                retime = 220f;
                chechtime = 220f;
                time = 220f;
                lodedlevel = "lvl22";
                RenderSettings.fog = false;
                Level21.SetActive(false);
                Level22.SetActive(true);
                break;
            case 22:
                light.transform.position = new Vector3(1049.311f, 1.007440f, 1008.49f);
                truck.transform.position = new Vector3(868.2099f, 2.131332f, 961.3733f);
                truckposition = new Vector3(868.2099f, 2.131332f, 961.3733f);
                truck.transform.eulerAngles = new Vector3(0, 0, 0);
                truckrotation = new Vector3(0, 0, 0);
                curntlevel = 23;
                retime = 260f;
                chechtime = 260f;
                time = 260f;
                lodedlevel = "lvl23";
                RenderSettings.fog = true;
                Level22.SetActive(false);
                Level23.SetActive(true);
                break;
            case 23:
                light.transform.position = new Vector3(900.3989f,1.007440f,1293.493f);
                truck.transform.position = new Vector3(868.2099f,2.131332f,961.3733f);
                truckposition = new Vector3(868.2099f, 2.131332f, 961.3733f);
                truck.transform.eulerAngles = new Vector3(0, 0, 0);
                truckrotation = new Vector3(0, 0, 0);
                curntlevel = 24;
                chechtime = 260f;
                retime = 260f;
                time = 260f;
                lodedlevel = "lvl24";
                RenderSettings.fog = false;
                Level23.SetActive(false);
                Level24.SetActive(true);
                break;
            case 24:
                light.transform.position = new Vector3(926.1806f,1.007440f,978.3319f);
                truck.transform.position = new Vector3(868.2099f,2.131332f,961.3733f);
                truckposition = new Vector3(868.2099f, 2.131332f, 961.3733f);
                truck.transform.eulerAngles = new Vector3(0, 0, 0);
                truckrotation = new Vector3(0, 0, 0);
                curntlevel = 25;
                retime = 300f;
                chechtime = 300f;
                time = 300f;
                lodedlevel = "lvl25";
                RenderSettings.fog = true;
                Level24.SetActive(false);
                Level25.SetActive(true);
                break;
            case 25:
                light.transform.position = new Vector3(864.5323f,1.007440f,885.7974f);
                truck.transform.position = new Vector3(874.2099f,2.131332f,961.3733f);
                truckposition = new Vector3(874.2099f, 2.131332f, 961.3733f);
                truck.transform.eulerAngles = new Vector3(0, 0, 0);
                truckrotation = new Vector3(0, 0, 0);
                curntlevel = 26;
                retime = 300f;
                chechtime = 300f;
                time = 300f;
                lodedlevel = "lvl26";
                RenderSettings.fog = false;
                Level25.SetActive(false);
                Level26.SetActive(true);
                break;
            case 26:
                light.transform.position = new Vector3(667.0446f,1.007440f,1112.691f);
                truck.transform.position = new Vector3(868.2099f,2.131332f,961.3733f);
                truckposition = new Vector3(868.2099f, 2.131332f, 961.3733f);
                truck.transform.eulerAngles = new Vector3(0, 0, 0);
                truckrotation = new Vector3(0, 0, 0);
                curntlevel = 27;
                chechtime = 300f;
                retime = 300f;
                time = 300f;
                lodedlevel = "lvl27";
                RenderSettings.fog = true;
                Level26.SetActive(false);
                Level27.SetActive(true);
                break;
            // Levels 28 to 30 use another coordinate range, with a raised truck height and the
            // longest limits, 420 and 450 seconds.
            case 27:
                light.transform.position = new Vector3(1305.278f,77.21011f,4828.984f);
                truck.transform.position = new Vector3(1396.901f, 93.47791f, 3490.622f);
                truckposition = new Vector3(1396.901f, 93.47791f, 3490.622f);
                truck.transform.eulerAngles = new Vector3(0f, 90f, 0);
                truckrotation = new Vector3(0f, 90f, 0);
                curntlevel = 28;
                retime = 420f;
                time = 420f;
                chechtime = 420f;
                lodedlevel = "lvl28";
                RenderSettings.fog = true;
                Level27.SetActive(false);
                Level28.SetActive(true);
                break;
            case 28:
                light.transform.position = new Vector3(1485.765f,97.14236f,3482.484f);
                truck.transform.position = new Vector3(1396.901f, 93.47791f, 3490.622f);
                truckposition = new Vector3(1396.901f, 93.47791f, 3490.622f);
                truck.transform.eulerAngles = new Vector3(0f, 90f, 0);
                truckrotation = new Vector3(0f, 90f, 0);
                curntlevel = 29;
                retime = 420f;
                time = 420f;
                chechtime = 420f;
                lodedlevel = "lvl29";
                RenderSettings.fog = true;
                Level28.SetActive(false);
                Level29.SetActive(true);
                break;
            case 29:
                light.transform.position = new Vector3(1844.143f,103.8759f,5041.211f);
                truck.transform.position = new Vector3(1396.901f, 93.47791f, 3490.622f);
                truckposition = new Vector3(1396.901f, 93.47791f, 3490.622f);
                truck.transform.eulerAngles = new Vector3(0f, 90f, 0);
                truckrotation = new Vector3(0f, 90f, 0);
                curntlevel = 30;
                retime = 450f;
                time = 450f;
                chechtime = 450f;
                lodedlevel = "lvl30";
                RenderSettings.fog = true;
                Level29.SetActive(false);
                Level30.SetActive(true);
                break;
            // Finishing level 30 hides it and loads the "levelSelect 1" scene. curntlevel stays 30
            // and no timer or pose is changed.
            case 30:
                Level30.SetActive(false);
                Application.LoadLevel("levelSelect 1");

                break;
        }


    }

    /// <summary>
    /// Grades a finish by the share of the limit left: 60 percent or more gives 3, 30 percent or
    /// more gives 2, and anything lower gives 1. It stores the grade under lodedlevel only if it
    /// beats the saved one.
    /// </summary>
    void checkstars ()
        {
        int mark;
            // The percentage is truncated to an int. With retime 40: time 25.3 gives 63, so 3
            // marks; time 12 gives 30, so 2 marks; time 11.9 gives 29, so 1 mark.
            int prcnt = (int)((time / retime) * 100f);
            print(" mas " + prcnt);

        
        if(prcnt>=60)
        {
            mark = 3;
        }

        else if (prcnt >= 30)
        {
            mark = 2;
        }

        else
        {
            mark = 1;
        }
           
            

        // The missing-key default of 0 means the first finish always saves. Later finishes only
        // overwrite with a higher grade, so a 2 never replaces a stored 3.
        if (PlayerPrefs.GetInt(lodedlevel)< mark)
        {
            PlayerPrefs.SetInt(lodedlevel, mark);
            print(" m " + mark);
        }

    }
}
