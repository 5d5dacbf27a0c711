/*
 * Splash screen that applies the saved music mute setting to the soundtrack's volume, then opens
 * the menu after seven seconds or on any touch.
 */
using UnityEngine;

public class intro : MonoBehaviour {

	//Main Menu Items
	private int musicMute;

	//Preferences
	private AudioSource music;

	//Scene Objects
	GameObject ST;

	private void Awake () {
		if (PlayerPrefs.HasKey("musicMute")) {musicMute = PlayerPrefs.GetInt("musicMute");}
		else {musicMute = 0; PlayerPrefs.SetInt("musicMute",0);}
		ST = GameObject.Find("soundtrack");
		music = ST.GetComponent<AudioSource>();
		// A stored mute of 1 gives volume 0, and 0 gives full volume.
		music.volume = 1 - musicMute;
	}

	private void Update () {
		if (Time.timeSinceLevelLoad > 7) {Application.LoadLevel("menu");}
		if (Input.touchCount > 0) {Application.LoadLevel("menu");}
	}
}
