/*
 * Runs the car-selection screen. Three cars spin in place, and the left and right buttons cycle
 * which car sits at the display spot; carcheck (1 to 3) tracks that car. Each step parks the
 * outgoing car off to the side at x 20, 30 or 40 and brings the incoming car to x 3.41821. It also
 * swaps the visible price and shows lock2 or lock3 when car2 or car3 has no saved purchase.
 * Clicking an unlocked car saves it as the car choice and loads SceneSelect; clicking a locked car
 * spends saved coins to unlock it instead.
 */
using UnityEngine;

public class LevelCar : MonoBehaviour {
	public  GameObject car1, car2, car3, Price1, Price2, Price3,loading;
	public Camera main;
	public Camera secend;
	public GUIText cointext;
	/// <summary>
	/// Starts at 1 because Start shows Price1 and hides both locks, matching car1 at the display
	/// spot.
	/// </summary>
	public int carcheck = 1;
	private int coins;
	public GameObject lock2 ,lock3;
	private  Ray ray;
	private  Ray ray2;
	private  RaycastHit hit;
	public AudioClip clickSound;

	void Start ()
	{
		secend.enabled=true;
		loading.SetActive(false);
		Price1.SetActive(true);
		Price2.SetActive(false);
		Price3.SetActive(false);
		coins=PlayerPrefs.GetInt("TotalCoins");
		// The leading space pads the coin label; a missing TotalCoins key reads as 0.
		cointext.text=" "+PlayerPrefs.GetInt("TotalCoins");
		
		
		lock2.SetActive(false);
		lock3.SetActive(false);
		// The AudioSource is added at runtime so the audio shorthand used for click sounds has a
		// component to play through.
		gameObject.AddComponent<AudioSource> ();
		
		
		gameObject.GetComponent<AudioSource> ().rolloffMode = AudioRolloffMode.Linear;
	}
	
	void Update ()
	{
		// Refreshed every frame so a purchase made further down shows on the label at once.
		cointext.text=" "+PlayerPrefs.GetInt("TotalCoins");
		if(Input.GetKeyDown("escape"))
		{	
			Application.LoadLevel("MainMenu");		
		}
		car1.transform.Rotate(0, .6f, 0);
		car2.transform.Rotate(0, .7f, 0);
		car3.transform.Rotate(0, .65f, 0);
		ray =main.ScreenPointToRay (Input.mousePosition);
		if (Physics.Raycast (ray, out hit)) {
			
			if (Input.GetMouseButtonDown (0) && hit.collider.name == "left") {				
				
			}
			if (Input.GetMouseButtonUp (0)) {				
				if (hit.collider.name == "left") {
					audio.PlayOneShot(clickSound);
					// Left cycles 1 to 3 to 2 to 1, and right cycles 1 to 2 to 3 to 1; each case
					// keeps carcheck, the price shown and the locks in step.
					switch (carcheck) 
					{
					case 1:
						car1.transform.position=new Vector3(20, 0.6064849f, -4.235441f);
						car3.transform.position=new Vector3(3.41821f, 0.6064849f, -4.235441f);
						Price1.SetActive(false);
						Price3.SetActive(true);
						carcheck=3;
						lock2.SetActive(false);
						// A missing car3 key reads as 0, so an unbought car shows its lock when it
						// arrives.
						if(PlayerPrefs.GetInt("car3")==0)
						{
							lock3.SetActive(true);
						}
						break;
					case 2:
						car2.transform.position=new Vector3(30, 0.6064849f, -4.235441f);
						car1.transform.position=new Vector3(3.41821f, 0.6064849f, -4.235441f);
						Price2.SetActive(false);
						Price1.SetActive(true);
						carcheck=1;
						lock2.SetActive(false);
						lock3.SetActive(false);
						
						break;
					case 3:
						car3.transform.position=new Vector3(40, 0.6064849f, -4.235441f);
						car2.transform.position=new Vector3(3.41821f, 0.6064849f, -4.235441f);
						Price3.SetActive(false);
						Price2.SetActive(true);
						carcheck=2;
						lock3.SetActive(false);
						if(PlayerPrefs.GetInt("car2")==0)
						{
						lock2.SetActive(true);
						}
						break;
				
					}					
				}
				if (hit.collider.name == "right") {
					audio.PlayOneShot(clickSound);
					switch (carcheck) 
					{
					case 1:
						car1.transform.position=new Vector3(20, 0.6064849f, -4.235441f);
						car2.transform.position=new Vector3(3.41821f, 0.6064849f, -4.235441f);
						Price1.SetActive(false);
						Price2.SetActive(true);
						carcheck=2;
						lock3.SetActive(false);
						if(PlayerPrefs.GetInt("car2")==0)
						{
							lock2.SetActive(true);
						}
						break;
					case 2:
						car2.transform.position=new Vector3(30, 0.6064849f, -4.235441f);
						car3.transform.position=new Vector3(3.41821f, 0.6064849f, -4.235441f);
						Price2.SetActive(false);
						Price3.SetActive(true);
						carcheck=3;
						lock2.SetActive(false);
						if(PlayerPrefs.GetInt("car3")==0)
						{
							lock3.SetActive(true);
						}		
						break;
					case 3:
						car3.transform.position=new Vector3(40, 0.6064849f, -4.235441f);
						car1.transform.position=new Vector3(3.41821f, 0.6064849f, -4.235441f);
						Price3.SetActive(false);
						Price1.SetActive(true);
						carcheck=1;
						lock2.SetActive(false);
						lock3.SetActive(false);				
						break;
					}
				}
			}
		}
		ray2 =secend.ScreenPointToRay (Input.mousePosition);
		if (Physics.Raycast (ray2, out hit)) {
			//hit car1
			if (Input.GetMouseButtonDown (0) && hit.collider.name == "RaceCar1") {
			}			
			if (Input.GetMouseButtonUp (0)) {						
				if (hit.collider.name == "RaceCar1") {
					// Car 1 needs no lock check, so clicking it always selects it and leaves the
					// screen.
					PlayerPrefs.SetInt("car",1);
					// The second camera is switched off and the loading object shown just before
					// the scene load starts.
					secend.enabled=false;
					loading.SetActive(true);
					Application.LoadLevel("SceneSelect");	
				}				
				//hit car2
				if (hit.collider.name == "RaceCar2") {
					coins=PlayerPrefs.GetInt("TotalCoins");
					// The lock object, not the saved key, decides whether the click selects or
					// buys; a lock is only visible while its unbought car is on display.
					if(lock2.activeSelf==false)
					{
						PlayerPrefs.SetInt("car",2);
						secend.enabled=false;
						loading.SetActive(true);
						Application.LoadLevel("SceneSelect");	
					}
					else
					{
						// With 700 coins, buying car2 saves 200 and hides the lock, so the next
						// click selects it; below 500 the click does nothing.
						if(coins>=500)
						{
							PlayerPrefs.SetInt("car2",1);
							coins=coins-500;
							PlayerPrefs.SetInt("TotalCoins",coins);
							lock2.SetActive(false);
						}
					}				
				}
				//hit car3
				if (hit.collider.name == "RaceCar3") {
					coins=PlayerPrefs.GetInt("TotalCoins");
					if(lock3.activeSelf==false)
					{
						PlayerPrefs.SetInt("car",3);
						secend.enabled=false;
						loading.SetActive(true);
						Application.LoadLevel("SceneSelect");	
					}
					else
					{
						// Car 3 costs 1000: with 1200 coins the saved total drops to 200, and the
						// car3 key is set to 1 so its lock stays hidden when cycled to later.
						if(coins>=1000)
						{
							PlayerPrefs.SetInt("car3",1);
							coins=coins-1000;
							PlayerPrefs.SetInt("TotalCoins",coins);
							lock3.SetActive(false);
						}
					}
				}		
			}	
		}	
	}
}
