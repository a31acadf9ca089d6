/*
 * Sets the static park.backhitt flag when this object collides with anything tagged huddles.
 */
using UnityEngine;

public class BACKHITT : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
		
	}	
	// Update is called once per frame
	void Update () {	
		
	}
	void  OnCollisionEnter ( Collision coll1 ) {		
		if(coll1.gameObject.tag=="huddles")
		{
			park.backhitt=true;
		}
		
	}
}
