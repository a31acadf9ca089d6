/*
 * Runs the track-selection screen. Three track objects slide in during their first second, and
 * then clicks choose or buy a track. Track 1 always loads. Tracks 2 and 3 load only when their
 * lock object is inactive. Otherwise a click spends 1000 or 2000 saved coins, sets scene2 or
 * scene3 to 1 and hides the lock, so the next click loads the track.
 */
using UnityEngine;

public class SceneSclect : MonoBehaviour {
	public Transform Scene1, Scene2, Scene3;
	public float check1, check2, check3;
	public GameObject loading;
	public bool check1ok, check2ok, check3ok;
	private bool sceneok;
	private Ray ray;
	private RaycastHit hit;
	public GUIText cointext;
	private int coins;
	public GameObject lock2, lock3;
	// Use this for initialization
	void Start () {
		loading.SetActive(false);
		cointext.text=" "+PlayerPrefs.GetInt("TotalCoins");
		coins=PlayerPrefs.GetInt("TotalCoins");
		// Missing scene2 or scene3 keys read as 0, so those tracks start locked.
		if(PlayerPrefs.GetInt("scene2")==0)
		{
			lock2.SetActive(true);
		}
		if(PlayerPrefs.GetInt("scene3")==0)
		{
			lock3.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Refreshed every frame so a purchase below shows on the label at once.
		cointext.text=" "+PlayerPrefs.GetInt("TotalCoins");
		if(Input.GetKeyDown("escape"))
		{	
			Application.LoadLevel("CarSelect");		
		}
		// Each intro runs while its timer is at most 1 second at 6.7 units per second, moving
		// roughly 6.7 units: Scene1 right, Scene3 left and Scene2 up.
		if (check1<=1)
		{
			check1=check1+Time.deltaTime;
			Scene1.Translate(Time.deltaTime * 6.7f , 0, 0);
		}
		else
		{
			check1ok=true;
		}
		
		if (check3<=1)
		{
			check3=check3+Time.deltaTime;
			Scene3.Translate(-Time.deltaTime * 6.7f , 0, 0);
		}
		else
		{
			check3ok=true;
		}
		if (check2<=1)
		{
			check2=check2+Time.deltaTime;
			Scene2.Translate(0, Time.deltaTime * 6.7f , 0);
		}
		else
		{
			// Track clicks wait on this flag, so they do nothing until Scene2 has finished sliding
			// in.
			sceneok=true;
		}
		ray =Camera.main.ScreenPointToRay (Input.mousePosition);
		
		
		if (Physics.Raycast (ray, out hit)) {			
			//hit car1
			if (Input.GetMouseButtonDown (0) && hit.collider.name == "RaceCar1") {
			}			
			if (Input.GetMouseButtonUp (0)) {					
				if (hit.collider.name == "1" && sceneok==true) {	
					cointext.gameObject.SetActive(false);
					lock2.SetActive(false);
					lock3.SetActive(false);
					loading.SetActive(true);
					
					Application.LoadLevel("Level 1");	
					
				} 
				if (hit.collider.name == "2" &&sceneok==true) {	
					coins=PlayerPrefs.GetInt("TotalCoins");
					if(lock2.activeSelf==false)
					{
						cointext.gameObject.SetActive(false);
						lock2.SetActive(false);
						lock3.SetActive(false);
						loading.SetActive(true);
						
						Application.LoadLevel("Level 2");	
					} else{
						// With 1500 coins, unlocking track 2 leaves 500 saved; with fewer than
						// 1000 the click does nothing.
						if(coins>=1000)
						{
							PlayerPrefs.SetInt("scene2",1);
							coins=coins-1000;
							PlayerPrefs.SetInt("TotalCoins",coins);
							lock2.SetActive(false);
						}
					}
				}
				if (hit.collider.name == "3" && sceneok==true) {
					coins=PlayerPrefs.GetInt("TotalCoins");
					if(lock3.activeSelf==false)
					{
						cointext.gameObject.SetActive(false);
						lock2.SetActive(false);
						lock3.SetActive(false);
						loading.SetActive(true);
						
						Application.LoadLevel("Level 3");
						
					}
					else{
						if(coins>=2000)
						{
							PlayerPrefs.SetInt("scene3",1);
							coins=coins-2000;
							PlayerPrefs.SetInt("TotalCoins",coins);
							lock3.SetActive(false);
						}
					}
				}				
				
			}	
		}		
	}	
}
