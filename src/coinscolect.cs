/*
 * Keeps the PlayerPrefs coin total "TotalCoins" and shows it in CoinText; touching any
 * "coin"-tagged trigger adds one, saves the total and destroys that coin.
 */
using UnityEngine;

public class coinscolect : MonoBehaviour {
	public GUIText CoinText ; 
	private int Coins ;
	// Use this for initialization
	void Start () {
		Coins=PlayerPrefs.GetInt("TotalCoins");




		CoinText.text = " "+Coins;

	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other ){
		if(other.transform.tag=="coin"){
			Debug.Log("coinss");
			Coins ++; 
			PlayerPrefs.SetInt("TotalCoins",Coins);
			CoinText.text = " "+PlayerPrefs.GetInt("TotalCoins");
			Destroy(other.gameObject);
		}
	
	}
}
