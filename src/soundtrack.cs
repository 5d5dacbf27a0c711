/*
 * Keeps one music object alive across scene loads, stops the screen from sleeping, and starts a
 * random clip whenever none is playing.
 */
using System;
using UnityEngine;

public class soundtrack : MonoBehaviour
{
	public AudioClip[] music;

	void Awake() {
		DontDestroyOnLoad(this.transform.gameObject);
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		audio.clip = music[UnityEngine.Random.Range(0, music.Length)];
		audio.Play();
	}
	
	void Update() {
		if(!audio.isPlaying) {
		
		audio.clip = music[UnityEngine.Random.Range(0, music.Length)];
		audio.Play();
		}
	}
}
