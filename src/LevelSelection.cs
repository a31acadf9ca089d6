/*
 * Builds the level map from the children of levels and unlocks the first few, then handles sliding
 * the map and picking a level. Clicking next or reverse starts a timed slide that moves levels,
 * levelback and st together. While the move flag is true, level clicks are ignored. Clicking any
 * other collider saves its name under the level key and loads the scene that follows this one in
 * build order.
 */
using UnityEngine;

public class LevelSelection : MonoBehaviour {
	public GameObject levels, levelback, st;
	public GameObject[] level;
	public GameObject loading;
	public Sprite loc;
	public GameObject next, back;
	private Ray ray;
	private RaycastHit hit;
	private bool nextmove, nextfmove, backmove, backfmove;
	private bool move;
	private float checknext, checkback;
	private int openLevels;
	public AudioClip clickSound;
	// Use this for initialization
	void Start () {
	gameObject.AddComponent<AudioSource> ();
		
		
		gameObject.GetComponent<AudioSource> ().rolloffMode = AudioRolloffMode.Linear;
		audio.Play ();

		loading.SetActive(false);
		
		level=new GameObject[levels.transform.childCount];
		for(int i=0;i<levels.transform.childCount;i++)
			level[i]=levels.transform.GetChild(i).gameObject;
		
		// A missing or zero OpenLevels value is treated as 1, so the first level is always
		// playable.
		if(PlayerPrefs.GetInt("OpenLevels")==0)
		{
			openLevels=1;
		}
		else
		{
			openLevels=PlayerPrefs.GetInt("OpenLevels");
		}
		
		for(int i=0;i<levels.transform.childCount;i++)
		{
			
			// Each unlocked level has its sprite hidden and its collider enabled; locked levels
			// keep their colliders as they are.
			if(i<openLevels)
			{
				level[i].GetComponent<SpriteRenderer>().enabled=false;
				level[i].GetComponent<BoxCollider>().enabled=true;
			}
			else
			{
				Debug.Log("Nothing");
			}
		}

	}
	void Update () {
		if(Input.GetKeyDown("escape"))
		{
			AdController.initAdWithSectionId("YOUR_AD_SECTION_ID",AdController.TYPE_DISPLAY);  
			AdController.loadAd(); 
			Application.LoadLevel("mainmenu");		
		}
		// next hides once the map passes x = -17 and back hides once it is right of x = -1; each
		// reappears when a slide the other way ends.
		if (levels.transform.position.x<-17)
		{
			next.SetActive(false);
		}
		if (levels.transform.position.x>-1)
		{
			back.SetActive(false);
		}
		if (nextmove)
		{
			// A slide runs until about 1.4 seconds have built up at 9.5 units per second, which
			// shifts the map by roughly 13.3 units.
			if(checknext<=1.4)
			{
				
				checknext=checknext+Time.deltaTime;
				
				levels.transform.Translate(-Time.deltaTime * 9.5f , 0, 0);
				levelback.transform.Translate(-Time.deltaTime * 9.5f , 0, 0);
				st.transform.Translate(-Time.deltaTime * 9.5f , 0, 0);
				
			}
			else {
				nextmove=false;
				move=false;
				checknext=0;
				back.SetActive(true);
			}
		}
		if (backmove)
		{
			if(checkback<=1.4)
			{
				
				checkback=checkback+Time.deltaTime;
				
				levels.transform.Translate(+Time.deltaTime * 9.5f , 0, 0);
				levelback.transform.Translate(+Time.deltaTime * 9.5f , 0, 0);
				st.transform.Translate(+Time.deltaTime * 9.5f , 0, 0);
				
			}
			else {
				backmove=false;
				move=false;
				checkback=0;
				next.SetActive(true);
			}
		}
		ray =Camera.main.ScreenPointToRay (Input.mousePosition);
		
		
		if (Physics.Raycast (ray, out hit)) {			
			//level check
			if (Input.GetMouseButtonDown (0) && hit.collider.name != null && hit.collider.name != "next" && hit.collider.name != "reverse" && move==false) {
				audio.PlayOneShot(clickSound);
				
				loading.SetActive(true);
				PlayerPrefs.SetString("level",hit.collider.name);
				Application.LoadLevel(Application.loadedLevel+1);
				
			}			
			
			if (Input.GetMouseButtonUp (0) ) {					
				//Nextmove
				if (hit.collider.name == "next") {
					Debug.Log("next");
					nextmove=true;
					move=true;
					audio.PlayOneShot(clickSound);
				}
				
				//Reversemove
				if (hit.collider.name == "reverse") {
					Debug.Log("back");
					move=true;
					backmove=true;
					audio.PlayOneShot(clickSound);
				}	
			}		
		}
	}
}
