/*
 * Colours the star sprites on the level map from saved per-level scores. Level p reads key lvl
 * plus p and owns three consecutive stars starting at index lev, and a score of 1 to 3 turns that
 * many gold. The loop stops after the first level whose score is 0 or missing.
 */
using UnityEngine;

public class StarsCheck : MonoBehaviour {
	public GameObject[] stars;
	public GameObject st;
	public Sprite goldstar;
	/// <summary>
	/// StarCount starts at -1 so the while loop runs at least once.
	/// </summary>
	public int lev, StarCount=-1;
	
	public string LevelKeyPrefix="lvl";

	// Use this for initialization
	void Start () {
		
		stars=new GameObject[st.transform.childCount];
		for(int i=0;i<st.transform.childCount;i++)
			stars[i]=st.transform.GetChild(i).gameObject;
		
		int p=1;
		while(StarCount!=0)
		{
			
			LevelKeyPrefix+=p;
			StarCount=PlayerPrefs.GetInt(LevelKeyPrefix);
			if(StarCount==3)
			{
				stars[lev].GetComponent<SpriteRenderer>().sprite=goldstar;
				stars[lev+1].GetComponent<SpriteRenderer>().sprite=goldstar;
				stars[lev+2].GetComponent<SpriteRenderer>().sprite=goldstar;
			}
			else if(StarCount==2)
			{
				stars[lev].GetComponent<SpriteRenderer>().sprite=goldstar;
				stars[lev+1].GetComponent<SpriteRenderer>().sprite=goldstar;
				
			}
			else if(StarCount==1)
			{
				stars[lev].GetComponent<SpriteRenderer>().sprite=goldstar;
			}
			// With lev starting at 0, level 1 uses stars 0 to 2 and level 2 uses stars 3 to 5.
			lev+=3;
			// The prefix is reset on each pass, so the next key is lvl2, lvl3 and so on rather
			// than a growing string.
			LevelKeyPrefix="lvl";
			p=p+1;
			
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
