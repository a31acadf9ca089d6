/*
 * At scene start, activates one of three cars from the saved car choice of 1, 2 or 3; any other
 * value activates none.
 */
using UnityEngine;

public class carActive : MonoBehaviour {
public GameObject car1, car2, car3;

// Use this for initialization
void Start () {
		if(PlayerPrefs.GetInt("car")==1)
		{
			car1.SetActive(true);
		}
		if(PlayerPrefs.GetInt("car")==2)
		{
			car2.SetActive(true);
		}
		if(PlayerPrefs.GetInt("car")==3)
		{
			car3.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
