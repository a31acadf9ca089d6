/*
 * Sets up the gameplay scene for the level number saved as a two-digit string under the
 * PlayerPrefs key "level". Start compares that string with "01" to "30". The matching block
 * activates that level's GameObject and places the truck, and from level 2 on the light. It stores
 * the start pose, the level number, the level's timer value and a "lvlN" name in static members of
 * park, and sets fog, plus the forest skybox for levels 28 to 30. Update only watches for Escape
 * to leave the scene.
 */
using UnityEngine;

public class levelactive : MonoBehaviour {

/// <summary>
/// Moved to each level's start position; the same position is also written to park.truckposition.
/// </summary>
public GameObject truck ;
	/// <summary>
	/// Repositioned for levels 2 to 30; level 1 leaves it where the scene placed it.
	/// </summary>
	public GameObject light ;
	/// <summary>
	/// Level1 to Level30 are each switched on by exactly one Start block, the one with the matching
	/// number. Start never switches any of them off, so only the chosen one is turned on here.
	/// </summary>
	public GameObject Level1 ; 
	public GameObject Level2 ; 
	public GameObject Level3 ;
	public GameObject Level4 ; 
	public GameObject Level5 ; 
	public GameObject Level6 ; 
	public GameObject Level7 ; 
	public GameObject Level8 ; 
	public GameObject Level9 ;
	public GameObject Level10 ; 
	public GameObject Level11 ; 
	public GameObject Level12 ;
	public GameObject Level13 ; 
	public GameObject Level14 ; 
	public GameObject Level15 ; 
	public GameObject Level16 ; 
	public GameObject Level17 ; 
	public GameObject Level18 ;
	public GameObject Level19 ; 
	public GameObject Level20 ; 
	public GameObject Level21 ;
	public GameObject Level22 ; 
	public GameObject Level23 ; 
	public GameObject Level24 ; 
	public GameObject Level25 ; 
	public GameObject Level26 ; 
	public GameObject Level27 ; 
	public GameObject Level28 ;
	public GameObject Level29 ; 
	public GameObject Level30 ; 
	/// <summary>
	/// Assigned to RenderSettings.skybox only for levels 28, 29 and 30; every other level keeps the
	/// scene's own skybox.
	/// </summary>
	public Material forestskybox;
	// Use this for initialization
	void Start () {
	// Keys are compared as exact strings, so "1" would not match "01". The checks are separate ifs
	// rather than else-if, but since all thirty strings differ, at most one block runs. If the
	// stored value matches none, no level is activated and the truck, light and park members keep
	// their earlier values.
	if(PlayerPrefs.GetString("level")=="01")
	{
			// SetActive(true) runs Awake and OnEnable of scripts under that object at once, so in
			// level 1 they run before the park values below are written; in the later blocks
			// activation comes after them.
			Level1.SetActive(true);
			// These are written through the type name park, so the values outlive this component.
			// The three timer members, retime, time and chechtime, always get the same per-level
			// value, 20 here.
			park.curntlevel=1;
			park.retime=20;
		park.time=20;
		park.chechtime=20;
		park.lodedlevel="lvl1";
		// Level 1 sets no rotation and no light position: the truck keeps its scene rotation, and
		// park.truckrotation keeps whatever it held before.
		truck.transform.position = new Vector3(255.4376f,2.131332f,182.5198f);
	   park.truckposition = new Vector3(255.4376f,2.131332f,182.5198f);
		// Every block sets fog explicitly: on for levels 6, 10, 14, 15, 19, 20, 23, 25, 27, 28, 29
		// and 30, off for the rest.
		RenderSettings.fog=false ;
		}
	if(PlayerPrefs.GetString("level")=="02")
	{
		truck.transform.position = new Vector3(201.6325f,2.131332f,188.0988f);
		park.truckposition = new Vector3(201.6325f,2.131332f,188.0988f);
			light.transform.position = new Vector3(256.3495f,1.098204f,232.82f);
			// The truck is turned 90 degrees about Y, and the same vector goes into
			// park.truckrotation, so the two agree.
			truck.transform.eulerAngles =new Vector3(0,90,0);
			park.truckrotation =new Vector3(0,90,0);
			park.curntlevel=2;
			park.time=40;
			park.retime=40;
			park.chechtime=40;
			park.lodedlevel="lvl2";
			RenderSettings.fog=false ;
			// Activation comes after the park values, so scripts woken by this level already see
			// its timer, level number and start pose.
			Level2.SetActive(true);
	}
	if(PlayerPrefs.GetString("level")=="03")
	{
		light.transform.position = new Vector3(278.2142f,1.098204f,260.2281f);
		truck.transform.position = new Vector3(224.6866f,2.131332f,159.8121f);
		park.truckposition = new Vector3(224.6866f,2.131332f,159.8121f);
			// Only park.truckrotation is written here; the truck's own rotation is left as the
			// scene has it. Level 4 does the same.
			park.truckrotation =new Vector3(0,0,0);
			park.curntlevel=3;
			park.retime=50;
			park.time=50;
			park.chechtime=50;
			park.lodedlevel="lvl3";
			RenderSettings.fog=false ;
			Level3.SetActive(true);
	}
	if(PlayerPrefs.GetString("level")=="04")
	{
		light.transform.position = new Vector3(291.4604f,1.098204f,232.8999f);
			truck.transform.position = new Vector3(248.4891f,2.131332f,186.5727f);
			park.truckposition = new Vector3(248.4891f,2.131332f,186.5727f);
			park.truckrotation =new Vector3(0,0,0);
			park.curntlevel=4;
			park.retime=50;
			park.time=50;
			park.chechtime=50;
			park.lodedlevel="lvl4";
			RenderSettings.fog=false ;
			Level4.SetActive(true);
	}
	if(PlayerPrefs.GetString("level")=="05")
	{
		light.transform.position = new Vector3(291.4604f,1.098204f,231.7522f);
			truck.transform.position = new Vector3(223.9118f,2.131332f,165.7934f);
			park.truckposition = new Vector3(223.9118f,2.131332f,165.7934f);
			// Level 5 turns the truck 35 degrees about Y and stores that same rotation.
			truck.transform.eulerAngles =new Vector3(0,35,0);
			park.truckrotation =new Vector3(0,35,0);
			park.curntlevel=5;
			park.retime=60;
			park.time=60;
			park.chechtime=60;
			park.lodedlevel="lvl5";
			RenderSettings.fog=false ;
			Level5.SetActive(true);
	}
	if(PlayerPrefs.GetString("level")=="06")
	{
		light.transform.position = new Vector3(268.0223f,1.098204f,181.289f);
		truck.transform.position = new Vector3(199.5275f,2.131332f,180.7934f);
		park.truckposition = new Vector3(199.5275f,2.131332f,180.7934f);
		// From level 6 on, every block sets the truck's eulerAngles as well as park.truckrotation,
		// zero here.
		truck.transform.eulerAngles =new Vector3(0,0,0);
		park.truckrotation =new Vector3(0,0,0);
		park.curntlevel=6;
		park.retime=60;
		park.time=60;
		park.chechtime=60;
		park.lodedlevel="lvl6";	
			Level6.SetActive(true);
		// Fog is turned on after activation here; it is a scene render setting, so this order
		// makes no difference to what is drawn.
		RenderSettings.fog=true ;


	}
	if(PlayerPrefs.GetString("level")=="07")
	{
		light.transform.position = new Vector3(183.1925f,1.098204f,305.1227f);
		truck.transform.position = new Vector3(218.2643f,2.131332f,127.7203f);
		park.truckposition = new Vector3(218.2643f,2.131332f,127.7203f);
		truck.transform.eulerAngles =new Vector3(0,0,0);
		park.truckrotation =new Vector3(0,0,0);
		park.curntlevel=7;
		park.retime=80;
		park.time=80;
		park.chechtime=80;
		park.lodedlevel="lvl7";
		RenderSettings.fog=false ;
			Level7.SetActive(true);
	}
	if(PlayerPrefs.GetString("level")=="08")
	{
		light.transform.position = new Vector3(284.6105f,1.098204f,199.6317f);
		truck.transform.position = new Vector3(221.8325f,2.131332f,153.4403f);
		park.truckposition = new Vector3(221.8325f,2.131332f,153.4403f);
		truck.transform.eulerAngles =new Vector3(0,0,0);
		park.truckrotation =new Vector3(0,0,0);
		park.curntlevel=8;
		// The timer value rises from 80 in level 7 to 140, shared by levels 8, 9 and 10.
		park.retime=140;
		park.time=140;
		park.chechtime=140;
		park.lodedlevel="lvl8";
		RenderSettings.fog=false ;
			Level8.SetActive(true);
	}
	if(PlayerPrefs.GetString("level")=="09")
	{
		light.transform.position = new Vector3(184.1593f,1.098204f,305.52f);
		truck.transform.position = new Vector3(217.6159f,2.131332f,319.872f);
		park.truckposition = new Vector3(217.6159f,2.131332f,319.872f);
		// Level 9 starts the truck facing 180 degrees about Y.
		truck.transform.eulerAngles =new Vector3(0,180,0);
		park.truckrotation =new Vector3(0,180,0);
		park.curntlevel=9;
		park.retime=140;
		park.time=140;
		park.chechtime=140;
		park.lodedlevel="lvl9";
		RenderSettings.fog=false;
			Level9.SetActive(true);
	}
	if(PlayerPrefs.GetString("level")=="10")
	{
		light.transform.position = new Vector3(184.1593f,1.098204f,305.52f);
		// The truck starts at almost the same x and z as the light set just above.
		truck.transform.position = new Vector3(184.1728f,2.131332f,305.4101f);
		park.truckposition = new Vector3(184.1728f,2.131332f,305.4101f);
		truck.transform.eulerAngles =new Vector3(0,90,0);
		park.truckrotation =new Vector3(0,90,0);
		park.curntlevel=10;
		park.retime=140;
		park.time=140;
		park.chechtime=140;
		park.lodedlevel="lvl10";
		RenderSettings.fog=true ;
			Level10.SetActive(true);
	}

	if(PlayerPrefs.GetString("level")=="11")
	{
		// Levels 11 to 27 use positions around x 660 to 1050 and z 880 to 1420, away from levels 1
		// to 10. Levels 11 and 12 share both the light and the truck positions and differ only in
		// timer value, 50 against 70.
		light.transform.position = new Vector3(871.7534f,1.00744f,1068.139f);
		truck.transform.position = new Vector3(864.9086f,2.131332f,972.6664f);
		park.truckposition = new Vector3(864.9086f,2.131332f,972.6664f);
		truck.transform.eulerAngles =new Vector3(0,0,0);
		park.truckrotation =new Vector3(0,0,0);
		park.curntlevel=11;
		park.retime=50;
		park.time=50;
		park.chechtime=50;
		park.lodedlevel="lvl11";
		RenderSettings.fog=false;
		Level11.SetActive(true);
	}
	if(PlayerPrefs.GetString("level")=="12")
	{
		light.transform.position = new Vector3(871.7534f,1.00744f,1068.139f);
		truck.transform.position = new Vector3(864.9086f,2.131332f,972.6664f);
		park.truckposition = new Vector3(864.9086f,2.131332f,972.6664f);
		truck.transform.eulerAngles =new Vector3(0,0,0);
		park.truckrotation =new Vector3(0,0,0);
		park.curntlevel=12;
		park.retime=70;
	park.time=70;
	park.chechtime=70;
	park.lodedlevel="lvl12";
		RenderSettings.fog=false;
	Level12.SetActive(true);
	}
	if(PlayerPrefs.GetString("level")=="13")
	{
		light.transform.position = new Vector3(871.7534f,1.00744f,1068.139f);
		// Levels 13 to 18 share this truck start; from level 19 on, z becomes 961.3733 instead of
		// 974.0737.
		truck.transform.position = new Vector3(868.2099f,2.131332f,974.0737f);
		park.truckposition = new Vector3(868.2099f,2.131332f,974.0737f);
		truck.transform.eulerAngles =new Vector3(0,0,0);
		park.truckrotation =new Vector3(0,0,0);
		park.curntlevel=13;
		park.retime=120;
		park.time=120;
		park.chechtime=120;
		park.lodedlevel="lvl13";
			RenderSettings.fog=false;

		Level13.SetActive(true);
	}
	if(PlayerPrefs.GetString("level")=="14")
	{
		light.transform.position = new Vector3(733.2214f,1.00744f,982.649f);
		truck.transform.position = new Vector3(868.2099f,2.131332f,974.0737f);
		park.truckposition = new Vector3(868.2099f,2.131332f,974.0737f);
		truck.transform.eulerAngles =new Vector3(0,0,0);
		park.truckrotation =new Vector3(0,0,0);
		park.curntlevel=14;
		// Levels 14 to 17 all get 160, then the values climb: 170, 190, 210, 220, 220, 260, 260,
		// then 300 for levels 25 to 27.
		park.retime=160;
		park.time=160;
		park.chechtime=160;
	// Here fog is set before lodedlevel; none of these assignments depend on each other, so their
	// order within a block does not matter.
	RenderSettings.fog = true ; 
		park.lodedlevel="lvl14";
		Level14.SetActive(true);
	}
	if(PlayerPrefs.GetString("level")=="15")
	{
		light.transform.position = new Vector3(956.7443f,1.00744f,1049.891f);
		truck.transform.position = new Vector3(868.2099f,2.131332f,974.0737f);
		park.truckposition = new Vector3(868.2099f,2.131332f,974.0737f);
		truck.transform.eulerAngles =new Vector3(0,0,0);
		park.truckrotation =new Vector3(0,0,0);
		park.curntlevel=15;
		park.retime=160;
		park.time=160;
		park.chechtime=160;
		park.lodedlevel="lvl15";
		RenderSettings.fog = true ; 
		Level15.SetActive(true);
	}
	if(PlayerPrefs.GetString("level")=="16")
	{
		light.transform.position = new Vector3(765.767f,1.00744f,1393.038f);
		truck.transform.position = new Vector3(868.2099f,2.131332f,974.0737f);
		park.truckposition = new Vector3(868.2099f,2.131332f,974.0737f);
		truck.transform.eulerAngles =new Vector3(0,0,0);
		park.truckrotation =new Vector3(0,0,0);
		park.curntlevel=16;
		park.retime=160;
		park.time=160;
		park.chechtime=160;
		park.lodedlevel="lvl16";
		RenderSettings.fog=false;
		Level16.SetActive(true);
	}
	if(PlayerPrefs.GetString("level")=="17")
	{
		light.transform.position = new Vector3(765.5923f,1.00744f,1084.878f);
		truck.transform.position = new Vector3(868.2099f,2.131332f,974.0737f);
		park.truckposition = new Vector3(868.2099f,2.131332f,974.0737f);
		truck.transform.eulerAngles =new Vector3(0,0,0);
		park.truckrotation =new Vector3(0,0,0);
		park.curntlevel=17;
		park.retime=160;
		park.time=160;
		park.chechtime=160;
		park.lodedlevel="lvl17";
		RenderSettings.fog=false;
		Level17.SetActive(true);
	}
	if(PlayerPrefs.GetString("level")=="18")
	{
		light.transform.position = new Vector3(803.4669f,1.00744f,1155.355f);
		truck.transform.position = new Vector3(868.2099f,2.131332f,974.0737f);
		park.truckposition = new Vector3(868.2099f,2.131332f,974.0737f);
		truck.transform.eulerAngles =new Vector3(0,0,0);
		park.truckrotation =new Vector3(0,0,0);
		park.curntlevel=18;
		park.retime=170;
		park.time=170;
		park.chechtime=170;
		park.lodedlevel="lvl18";
		RenderSettings.fog=false;
		Level18.SetActive(true);
	}
	if(PlayerPrefs.GetString("level")=="19")
	{
		light.transform.position = new Vector3(768.3046f,1.00744f,1346.192f);
		// Levels 19 to 25 and 27 share this truck start with zero rotation; only the light and
		// timer differ.
		truck.transform.position = new Vector3(868.2099f,2.131332f,961.3733f);
		park.truckposition = new Vector3(868.2099f,2.131332f,961.3733f);
		truck.transform.eulerAngles =new Vector3(0,0,0);
		park.truckrotation =new Vector3(0,0,0);
		park.curntlevel=19;
		park.retime=190;
		park.time=190;
		park.chechtime=190;
		park.lodedlevel="lvl19";
		RenderSettings.fog = true ;
		Level19.SetActive(true);
	}
	if(PlayerPrefs.GetString("level")=="20")
	{
		light.transform.position = new Vector3(952.1759f,1.00744f,918.5236f);
	truck.transform.position = new Vector3(868.2099f,2.131332f,961.3733f);
		park.truckposition = new Vector3(868.2099f,2.131332f,961.3733f);
		truck.transform.eulerAngles =new Vector3(0,0,0);
		park.truckrotation =new Vector3(0,0,0);
		park.curntlevel=20;
		park.retime=210;
		park.time=210;
		park.chechtime=210;
		park.lodedlevel="lvl20";
		RenderSettings.fog = true ;
		Level20.SetActive(true);
	}
	if(PlayerPrefs.GetString("level")=="21")
	{
		light.transform.position = new Vector3(883.2263f,1.00744f,1086.386f);
		truck.transform.position = new Vector3(868.2099f,2.131332f,961.3733f);
		park.truckposition = new Vector3(868.2099f,2.131332f,961.3733f);
		truck.transform.eulerAngles =new Vector3(0,0,0);
		park.truckrotation =new Vector3(0,0,0);
		park.curntlevel=21;
		park.retime=220;
		park.time=220;
		park.chechtime=220;
		park.lodedlevel="lvl21";
		RenderSettings.fog=false;
		Level21.SetActive(true);
	}
	if(PlayerPrefs.GetString("level")=="22")
	{
		light.transform.position = new Vector3(694.3683f,1.00744f,1420.364f);
		truck.transform.position = new Vector3(868.2099f,2.131332f,961.3733f);
		park.truckposition = new Vector3(868.2099f,2.131332f,961.3733f);
		truck.transform.eulerAngles =new Vector3(0,0,0);
		park.truckrotation =new Vector3(0,0,0);
		park.curntlevel=22;
		park.retime=220;
		park.time=220;
		park.chechtime=220;
		park.lodedlevel="lvl22";
		RenderSettings.fog=false;
		Level22.SetActive(true);
	}
	if(PlayerPrefs.GetString("level")=="23")
	{
		light.transform.position = new Vector3(1049.311f,1.00744f,1008.49f);
		truck.transform.position = new Vector3(868.2099f,2.131332f,961.3733f);
		park.truckposition = new Vector3(868.2099f,2.131332f,961.3733f);
		truck.transform.eulerAngles =new Vector3(0,0,0);
		park.truckrotation =new Vector3(0,0,0);
		park.curntlevel=23;
		park.retime=260;
		park.time=260;
		park.chechtime=260;
		park.lodedlevel="lvl23";
		RenderSettings.fog=true ;
		Level23.SetActive(true);
	}
	if(PlayerPrefs.GetString("level")=="24")
	{
		light.transform.position = new Vector3(900.3989f,1.00744f,1293.493f);
		truck.transform.position = new Vector3(868.2099f,2.131332f,961.3733f);
		park.truckposition = new Vector3(868.2099f,2.131332f,961.3733f);
		truck.transform.eulerAngles =new Vector3(0,0,0);
		park.truckrotation =new Vector3(0,0,0);
		park.curntlevel=24;
		park.retime=260;
		park.time=260;
		park.chechtime=260;
		park.lodedlevel="lvl24";
		RenderSettings.fog=false;
	
		Level24.SetActive(true);
	}
	if(PlayerPrefs.GetString("level")=="25")
	{
		light.transform.position = new Vector3(926.1806f,1.00744f,978.3319f);
		truck.transform.position = new Vector3(868.2099f,2.131332f,961.3733f);
		park.truckposition = new Vector3(868.2099f,2.131332f,961.3733f);
		truck.transform.eulerAngles =new Vector3(0,0,0);
		park.truckrotation =new Vector3(0,0,0);
		park.curntlevel=25;
		park.retime=300;
		park.time=300;
		park.chechtime=300;
		park.lodedlevel="lvl25";
		RenderSettings.fog = true ;
		Level25.SetActive(true);
	}
	if(PlayerPrefs.GetString("level")=="26")
	{
		light.transform.position = new Vector3(864.5323f,1.00744f,885.7974f);
		// Level 26 alone starts the truck 6 units further along x, at 874.2099 instead of
		// 868.2099.
		truck.transform.position = new Vector3(874.2099f,2.131332f,961.3733f);
		park.truckposition = new Vector3(874.2099f,2.131332f,961.3733f);
		truck.transform.eulerAngles =new Vector3(0,0,0);
		park.truckrotation =new Vector3(0,0,0);
		park.curntlevel=26;
		park.retime=300;
		park.time=300;
		park.chechtime=300;
		park.lodedlevel="lvl26";
			RenderSettings.fog=false;
		Level26.SetActive(true);
	}
	if(PlayerPrefs.GetString("level")=="27")
	{
		light.transform.position = new Vector3(667.0446f,1.00744f,1112.691f);
		truck.transform.position = new Vector3(868.2099f,2.131332f,961.3733f);
		park.truckposition = new Vector3(868.2099f,2.131332f,961.3733f);
		truck.transform.eulerAngles =new Vector3(0,0,0);
		park.truckrotation =new Vector3(0,0,0);
		park.curntlevel=27;
		park.retime=300;
		park.time=300;
		park.chechtime=300;
		park.lodedlevel="lvl27";
		RenderSettings.fog=true ;
		Level27.SetActive(true);
	}
	if(PlayerPrefs.GetString("level")=="28")
	{
		// Levels 28 to 30 use a third area with the truck much higher (y 93.47791 instead of
		// 2.131332) and turned 90 degrees, and all three turn fog on.
		light.transform.position = new Vector3(1305.278f,77.21011f,4828.984f);
		truck.transform.position = new Vector3(1396.901f,93.47791f,3490.622f);
		park.truckposition = new Vector3(1396.901f,93.47791f,3490.622f);
		truck.transform.eulerAngles =new Vector3(0,90,0);
		park.truckrotation =new Vector3(0,90,0);
		park.curntlevel=28;
		park.retime=420;
		park.time=420;
		park.chechtime=420;
		park.lodedlevel="lvl28";
		RenderSettings.fog=true ;
		// The forest skybox replaces the scene skybox only for levels 28 to 30.
		RenderSettings.skybox = forestskybox ; 
		
		Level28.SetActive(true);
	}
	if(PlayerPrefs.GetString("level")=="29")
	{
		light.transform.position = new Vector3(1485.765f,97.14236f,3482.484f);
		truck.transform.position = new Vector3(1396.901f,93.47791f,3490.622f);
		park.truckposition = new Vector3(1396.901f,93.47791f,3490.622f);
		truck.transform.eulerAngles =new Vector3(0,90,0);
		park.truckrotation =new Vector3(0,90,0);
		park.curntlevel=29;
		// Levels 29 and 30 share the largest timer value, 450, against 420 for level 28.
		park.retime=450;
		park.time=450;
		park.chechtime=450;
		park.lodedlevel="lvl29";
		RenderSettings.skybox = forestskybox ; 
		RenderSettings.fog=true ;
		Level29.SetActive(true);
	}
	if(PlayerPrefs.GetString("level")=="30")
	{
		light.transform.position = new Vector3(1844.143f,103.8759f,5041.211f);
		truck.transform.position = new Vector3(1396.901f,93.47791f,3490.622f);
		park.truckposition = new Vector3(1396.901f,93.47791f,3490.622f);
		truck.transform.eulerAngles =new Vector3(0,90,0);
		park.truckrotation =new Vector3(0,90,0);
		park.curntlevel=30;
		park.retime=450;
		park.time=450;
		park.chechtime=450;
		park.lodedlevel="lvl30";
		RenderSettings.skybox = forestskybox ; 
		RenderSettings.fog=true ;
		Level30.SetActive(true);
	}
}

	// Update is called once per frame
	void Update () {
	// "escape" is the key name the string overload of GetKeyDown expects; it fires only on the
	// frame the key goes down.
	if(Input.GetKeyDown("escape"))
		{
		// Time.timeScale and AudioListener.volume are global and persist across scene loads, so
		// both are reset to 1 first. Otherwise a timeScale of 0 or a volume of 0 set during play
		// would carry into the level select scene.
		Time.timeScale=1;
		AudioListener.volume=1;
		// The scene is loaded by name, which includes a space and must match a scene in the build
		// settings exactly.
		Application.LoadLevel("levelselect 1") ; 
		}
	}
}
