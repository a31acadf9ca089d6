/*
 * Keeps one instance alive across scene loads, destroying any later copy in Awake, and moves it
 * each frame to the active camera's position.
 */
using UnityEngine;

public class Forever : MonoBehaviour {
	
	public static Forever Instance;   
	void Awake()
	{
		if(Instance) 
		{
			Destroy(gameObject);
		}
		else
		{
			Instance = this;
			DontDestroyOnLoad(transform.gameObject);		
		}		
	}

	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Scenes with a build index below 4 follow the MainCamera tag; later scenes follow
		// testCamera.
		if(Application.loadedLevel<4)
		{
			transform.position=GameObject.FindWithTag ("MainCamera").transform.position;
		}
		else
		{
			transform.position=GameObject.FindWithTag("testCamera").transform.position;
		}
	}
}
