/*
 * Runs a countdown before play. Awake raises the shared countdown and pause flags and instantiates
 * the Prefabs/Mascara prefab. Start shows "3" and hands off to cuenta, which steps through "2",
 * "1" and a start message before clearing both flags, destroying the mask and starting the
 * background music. Update keeps that music muted while paused and sets its volume from the music
 * setting.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Countdown script.
/// </summary>
public class CountdownScript : MonoBehaviour {
	
	private AudioSource beepCorto;
	private AudioSource beepLargo;
	private AudioSource musicaFondo;
	
	private GameObject mascara;
	
	void Awake ()
	{
		// flag que inicia cuenta regresiva
		DecafManager.countDownOn = true;
		// Pause stays on for the whole countdown, so scripts that check pauseOn hold still until
		// cuenta clears it.
		DecafManager.pauseOn = true;
		
		// Expects at least three AudioSource components on this object, in this order: short beep,
		// long beep, background music.
		AudioSource[] audios = GetComponents<AudioSource>();
		beepCorto = audios[0];
		beepLargo = audios[1];
		musicaFondo = audios[2];
		
		// mascara en el preso
		mascara = Resources.Load<GameObject>("Prefabs/Mascara");
		mascara = Instantiate(mascara,new Vector3(0,0,10),Quaternion.identity) as GameObject;
	}

	// Use this for initialization
	IEnumerator Start () {
		guiText.fontSize = 256;
		guiText.text = "3";
		
		// BEEP
		if (DecafManager.soundOn) {
			beepCorto.Play();
		}
		
		// empezamos la cuenta
		yield return StartCoroutine( cuenta() );
	}
	
	IEnumerator cuenta () {
		
		// pausa
		yield return StartCoroutine( DecafManager.pauseFor(0.5f) );
		
		guiText.fontSize = 196;
		guiText.text = "2";
		
		if (DecafManager.soundOn) {
			beepCorto.Play();
		}
		
		
		// pausa
		yield return StartCoroutine( DecafManager.pauseFor(0.5f) );
		
		guiText.fontSize = 128;
		guiText.text = "1";
		
		if (DecafManager.soundOn) {
			beepCorto.Play();
		}
		
		yield return StartCoroutine( DecafManager.pauseFor(0.5f) );
		
		guiText.fontSize = 36;
		guiText.text = "run for your freedom!\n\n\n\n";
		
		if (DecafManager.soundOn) {
			beepLargo.Play();
		}
		
		// pausa
		yield return StartCoroutine( DecafManager.pauseFor(0.5f) );
		
		Destroy(mascara);
		
		DecafManager.countDownOn = false;
		DecafManager.pauseOn = false;
		guiText.text = string.Empty;
		
		if (DecafManager.musicOn) {
			musicaFondo.volume = 1;
		} else {
			musicaFondo.volume = 0;
		}
		
		musicaFondo.Play();
		
	}
	
	void Update() {
		
		if (DecafManager.pauseOn) {
			musicaFondo.mute = true;
		} else {
			musicaFondo.mute = false;
		}
		
		if (DecafManager.musicOn) {
			musicaFondo.volume = 1;
		} else {
			musicaFondo.volume = 0;
		}
	}
}
