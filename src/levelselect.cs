/*
 * Runs a level-select screen that slides a strip of level buttons sideways and starts a level on
 * click. Each frame Update hides the paging buttons at the strip's ends, advances any slide in
 * progress, then raycasts from the mouse and acts on the collider's name when the button is
 * released.
 */
using UnityEngine;
 
public class levelselect : MonoBehaviour{
public GameObject levels;
public Sprite loc;
public GameObject next;
public GameObject back;
/// <summary>
/// Start gives every slot from index 1 up the loc sprite, while slot 0 keeps the sprite set in the
/// editor.
/// </summary>
public GameObject[] level = new GameObject[30];
private Ray ray;
private RaycastHit hit;
 
private bool nextmove;
private bool nextfmove;
private bool backmove;
private bool backfmove;
 
private float checknext;
private float checkback;
 
 
 
void Start () {
for (int i = 1; i < level.Length; i++) {
level[i].GetComponent<SpriteRenderer>().sprite = loc;
}
 
}
 
void Update () {
 
 
 
 
 
 
// Past these x limits the strip is at its last or first page, so the matching paging button is
// hidden. The end of a slide turns the opposite button back on.
if (levels.transform.position.x < -23) {
next.SetActive(false);
}
if (levels.transform.position.x > -1) {
back.SetActive(false);
}
 
 
if (nextmove) {
// Each frame adds the elapsed time and moves the strip 7.9 units per second until more than 1.5 s
// have passed. At 60 fps that is about 91 steps of 0.13 units, so the strip moves roughly 12
// units.
if (checknext <= 1.5) {
checknext = checknext + Time.deltaTime;
levels.transform.Translate(-Time.deltaTime*7.9f,0,0);
}
else
{
nextmove = false;
checknext = 0;
back.SetActive(true);
}
}
 
 
 
 
if (backmove) {
if (checkback <= 1.5) {
checkback = checkback + Time.deltaTime;
levels.transform.Translate(Time.deltaTime*7.9f,0,0);
}
else
{
backmove = false;
checkback = 0;
next.SetActive(true);
}
}
 
 
 
 
// Physics.Raycast only hits 3D colliders, so each button needs one, named as matched below.
ray = Camera.main.ScreenPointToRay(Input.mousePosition);
if (Physics.Raycast(ray, out hit)) {
 
if(Input.GetMouseButtonDown(0)){
 
}
 
if(Input.GetMouseButtonUp(0)){
if (hit.collider.name == "next") {
Debug.Log("next");
// A click only sets this flag, and the slide itself runs over the following frames in the block
// above.
nextmove = true;
}
if (hit.collider.name == "reverse") {
Debug.Log("back");
backmove = true;
}
if (hit.collider.name == "01") {
 
 
AdController.initAdWithSectionId("YOUR_AD_SECTION_ID",AdController.TYPE_DISPLAY);
AdController.loadAd();
 
// The level number is saved in PlayerPrefs under the key level before the scene loads, so it is
// still there after the scene change. Colliders 01 to 10 differ only in this value.
PlayerPrefs.SetInt("level",1);
Application.LoadLevel("Truck Parking");
}
if (hit.collider.name == "02") {
 
 
AdController.initAdWithSectionId("YOUR_AD_SECTION_ID",AdController.TYPE_DISPLAY);
AdController.loadAd();
 
PlayerPrefs.SetInt("level",2);
Application.LoadLevel("Truck Parking");
}
if (hit.collider.name == "03") {
 
 
AdController.initAdWithSectionId("YOUR_AD_SECTION_ID",AdController.TYPE_DISPLAY);
AdController.loadAd();
 
PlayerPrefs.SetInt("level",3);
Application.LoadLevel("Truck Parking");
}
if (hit.collider.name == "04") {
 
 
AdController.initAdWithSectionId("YOUR_AD_SECTION_ID",AdController.TYPE_DISPLAY);
AdController.loadAd();
 
PlayerPrefs.SetInt("level",4);
Application.LoadLevel("Truck Parking");
}
if (hit.collider.name == "05") {
 
 
AdController.initAdWithSectionId("YOUR_AD_SECTION_ID",AdController.TYPE_DISPLAY);
AdController.loadAd();
 
PlayerPrefs.SetInt("level",5);
Application.LoadLevel("Truck Parking");
}
if (hit.collider.name == "06") {
 
 
AdController.initAdWithSectionId("YOUR_AD_SECTION_ID",AdController.TYPE_DISPLAY);
AdController.loadAd();
 
PlayerPrefs.SetInt("level",6);
Application.LoadLevel("Truck Parking");
}
if (hit.collider.name == "07") {
 
 
AdController.initAdWithSectionId("YOUR_AD_SECTION_ID",AdController.TYPE_DISPLAY);
AdController.loadAd();
 
PlayerPrefs.SetInt("level",7);
Application.LoadLevel("Truck Parking");
}
if (hit.collider.name == "08") {
 
 
AdController.initAdWithSectionId("YOUR_AD_SECTION_ID",AdController.TYPE_DISPLAY);
AdController.loadAd();
 
PlayerPrefs.SetInt("level",8);
Application.LoadLevel("Truck Parking");
}
if (hit.collider.name == "09") {
 
 
AdController.initAdWithSectionId("YOUR_AD_SECTION_ID",AdController.TYPE_DISPLAY);
AdController.loadAd();
 
PlayerPrefs.SetInt("level",9);
Application.LoadLevel("Truck Parking");
}
if (hit.collider.name == "10") {
 
 
AdController.initAdWithSectionId("YOUR_AD_SECTION_ID",AdController.TYPE_DISPLAY);
AdController.loadAd();
 
PlayerPrefs.SetInt("level",10);
Application.LoadLevel("Truck Parking");
}
}
}
}
}
