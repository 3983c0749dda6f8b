/*
 * Plays one of the object's audio sources, picked at random, after random gaps between
 * betweenSounds and twice that.
 */
using UnityEngine;

public class roosterScript : MonoBehaviour {
	public AudioSource[] sound;
	public int numAudio = 6;
	public float betweenSounds = 7.0f;
	public float nextSound;


	// Use this for initialization
	public void Start () {
		// Needs at least numAudio AudioSource components and a sound array at least that long.
		Component[] audios = GetComponents(typeof(AudioSource));
		for(int i = 0; i < numAudio; i++) {
			sound[i] = audios[i] as AudioSource;
		}
	}
	
	// Update is called once per frame
	public void Update () {
		if ((Time.time > nextSound)){
			float wait = Random.Range(betweenSounds, betweenSounds * 2);
			nextSound = Time.time + wait;
			int soundChoice = Random.Range(0, numAudio);
			sound[soundChoice].Play();
		}
	}

	public void Main() {

	}
}
