/*
 * Drives a car from the standard input axes: Vertical sets motor torque on the rear wheels, and
 * Horizontal steers the front wheels. Each touch is raycast: hitting move or back sets the
 * matching flag, and the end of any touch clears all three flags.
 */
using UnityEngine;

public class CarController : MonoBehaviour {
	

	public WheelCollider wheelFL;
	public WheelCollider wheelFR;
	public WheelCollider wheelRL;
	public WheelCollider wheelRR;
	public float maxTorque = 50;
	public bool AisTouch;
	public bool BisTouch;
	public bool CisTouch;
	private bool paused;
	private Ray ray;
	private RaycastHit hit;
	
	// Use this for initialization	
	void Start () {
		
	}
	
	// Update is called once per frame
	
	void Update () 
	{
		if(paused)
		{
			wheelRR.motorTorque=0;
			wheelRL.motorTorque=0;
			wheelFL.steerAngle=0;
			wheelFR.steerAngle=0;
			return;
		}
		for (var i = 0; i < Input.touchCount; ++i) {

			Ray ray = Camera.main.ScreenPointToRay(Input.touches[i].position);
			bool hitSomething = Physics.Raycast (ray, out hit);
			
			if (hitSomething && hit.collider.name=="move")
			{
				AisTouch=true;
			}
			if (hitSomething && hit.collider.name=="back")
			{
				BisTouch=true;
			}
			if(Input.GetTouch(i).phase == TouchPhase.Ended)
			{
				AisTouch=false;
				BisTouch=false;
				CisTouch=false;
			}			
		}
		if(AisTouch==true && BisTouch==true)
		  { 
			Debug.Log("bothh");
		  }
		// GetAxis returns -1 to 1, so with maxTorque 50 full throttle gives 50 and full reverse
		// gives -50.
		wheelRR.motorTorque = maxTorque * Input.GetAxis("Vertical");
		wheelRL.motorTorque = maxTorque * Input.GetAxis("Vertical");
		// Steering is limited to 10 degrees either way.
		wheelFL.steerAngle = 10*Input.GetAxis("Horizontal");
		wheelFR.steerAngle =10*Input.GetAxis("Horizontal");			

	}
	// park sends this up from the truck: true while a panel is up, false when play goes on.
	void pausestatus (bool status)
	{
		paused=status;
	}
}
