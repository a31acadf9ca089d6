/*
 * Drives the main menu: it starts audio, opens a quit dialog on Escape, and reacts to mouse clicks
 * on named 3D colliders. The end flag is set while the dialog is open and blocks play, more and
 * rate until no closes the dialog.
 */
using UnityEngine;
 
public class menu : MonoBehaviour{
 
public GameObject loading;
private bool sceneok;
public GameObject Exit;
public GameObject Yes;
public GameObject No;
 
 
private Ray ray;
private RaycastHit hit;
 
private bool end;
 
public AudioClip clickSound;
 
 
void Start () {
 
gameObject.AddComponent<AudioSource>();
// The legacy audio property used below reaches this AudioSource, which is added at runtime.
gameObject.GetComponent<AudioSource>().rolloffMode = AudioRolloffMode.Linear;
 
 
audio.Play();
}
 
void Update () {
 
if (Input.GetKeyDown("escape")) {
 
AdController.initAdWithSectionId("YOUR_EXIT_AD_SECTION_ID",AdController.TYPE_DISPLAY);
AdController.loadAd();
 
 
 
 
Exit.SetActive(true);
Yes.SetActive(true);
No.SetActive(true);
end = true;
}
 
 
ray = Camera.main.ScreenPointToRay(Input.mousePosition);
if (Physics.Raycast(ray, out hit)) {
if (Input.GetMouseButtonDown(0)) {
 
if(hit.collider != null) {
audio.PlayOneShot(clickSound);
}
 
if (hit.collider.name == "play") {
 
AdController.initAdWithSectionId("YOUR_AD_SECTION_ID",AdController.TYPE_DISPLAY);
AdController.loadAd();
 
Debug.LogError("scene1  down");
audio.PlayOneShot(clickSound);
}
}
 
// Play starts on release, not on press, and only while the quit dialog is closed. The press branch
// above only prepares the ad and plays the click.
if (Input.GetMouseButtonUp(0) && hit.collider.name == "play" && !end) {
audio.PlayOneShot(clickSound);
Application.LoadLevel("levelSelect 1");
}
if (Input.GetMouseButtonUp(0) && hit.collider.name == "yes") {
Application.Quit();
}
if (Input.GetMouseButtonUp(0) && hit.collider.name == "no") {
Exit.SetActive(false);
Yes.SetActive(false);
No.SetActive(false);
// Clearing end lets play, more and rate respond again.
end = false;
}
if (Input.GetMouseButtonUp(0) && hit.collider.name == "more") {
audio.PlayOneShot(clickSound);
if (!end) {
Application.OpenURL("market://search?q=pub:gartera%20dev&hl=en");
 
}
}
if (Input.GetMouseButtonUp(0) && hit.collider.name == "rate" ) {
 
if (!end) {
audio.PlayOneShot(clickSound);
 
Application.OpenURL("market://details?id=com.gartera.dev.policecarparkinggirldriver");
}
}
}
}
}
