/*
 * Plays a credits intro in four chained stages and lets a click on the collider named "cros"
 * return to the MainMenu scene. Each frame, the running stage adds the frame time to its counter
 * and moves its transform; once the counter passes its limit, the stage sets its flag, which
 * starts the next stage.
 */
using UnityEngine;

public class cradits : MonoBehaviour {
	public Transform cradit ;
	public float checkcradit ; 
	public bool craditsok ;  
	
	
	public Transform team ; 
	public float checkteam ; 
	public bool teamok ; 
	
	public Transform title ; 
	public float checktitle ; 
	public bool titleok ; 
	
	public Transform names ; 
	public float checknames ; 
	public bool namesok ; 
	
	private Ray ray ; 
	private RaycastHit hit ;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		
		// Starting from 0, the credit moves down 6 units per second for about 0.97 s, which is
		// roughly 5.8 units in all.
		if(checkcradit<=0.97)
		{
			
			checkcradit += Time.deltaTime  ; 
			cradit.Translate(0, -Time.deltaTime*6, 0);
		}
		
		else
		{
			craditsok = true ; 
			
			
		}
		if(craditsok== true)
		{
			
			if(checkteam<=0.9)
			{
				checkteam += Time.deltaTime ; 
				team.Translate(0, Time.deltaTime*8.3f, 0);
				
			}
			else 
			{
				teamok = true ;
				
			}
			
		}
		
		if(teamok== true)
		{
			
			if(checktitle<=1.2)
			{
				checktitle += Time.deltaTime ; 
				title.Translate(Time.deltaTime*16, 0,0);
				
			}
			else 
			{
				titleok = true ;
				
			}
			
		}
		if(titleok== true)
		{
			
			if(checknames<=1.2)
			{
				checknames += Time.deltaTime ; 
				names.Translate(-Time.deltaTime*16, 0,0);
				
			}
			else 
			{
				namesok = true ;
				
			}
			
		}
		
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		if (Physics.Raycast (ray, out hit)) {
			
			
			if (Input.GetMouseButtonUp (0)) {
				if(hit.collider.name=="cros"){
					Application.LoadLevel("MainMenu");
				}
			}
			
			
		}
	}
}
