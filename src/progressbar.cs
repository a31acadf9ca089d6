/*
 * Paints a 30-segment bar red, yellow and green at start, then grays one segment from the end
 * every 202 frames.
 */
using UnityEngine;

public class progressbar : MonoBehaviour {
	
	public GameObject[] grayback=new GameObject[30];
	public Sprite red;
	public Sprite yellow;
	public Sprite green;
	public Sprite gray;
	/// <summary>
	/// Next segment to gray, counting down from 29; graying stops once it passes zero.
	/// </summary>
	private int g=29;
	private int j;
	// Use this for initialization
	void Start () {
		for (int i=0; i<30;i++)
		 { 
			if (i < 10) { 
			grayback [i].GetComponent<SpriteRenderer>().sprite = red;
			} else if(i<20){
			grayback [i].GetComponent<SpriteRenderer>().sprite = yellow;
			}
			else if(i<30){ 
			grayback [i].GetComponent<SpriteRenderer>().sprite = green;
			}
	    }
	}
	
	// Update is called once per frame
	void Update () {
		if(j<200){
			j++;
		}
		else if(j==200){
				if(g>=0){
				grayback [g].GetComponent<SpriteRenderer>().sprite = gray;
				g--;
				}
				// Reaching 201 makes the next frame reset j to zero.
				j++;
			 }else{j=0;}
    	}
}
