/*
 * Plays a random clip from sound whenever the source is idle and the wait has passed, optionally
 * with a random pitch between 0.75 and 1.25.
 */
using UnityEngine;

[System.Serializable]
public class soundPlay : MonoBehaviour
{
	// an array of audioclips to use
	public AudioClip[] sound;
	public AudioSource toPlay;
	public bool continuousRandom;
	public bool sporadicRandom;
	public bool varyPitch;
	public int numAudio;
	public float nextSound;
	public float wMin = 2;
	public float wMax = 5;
	public int chooseSound;

	// Use this for initialization
	virtual public void Start() { numAudio = sound.Length; }

	// Update is called once per frame
	virtual public void Update()
	{
		if(!toPlay.isPlaying && Time.time > nextSound)
		{
			// The integer overload excludes the upper bound, so 3 clips give indices 0 to 2.
			chooseSound = Random.Range(0, numAudio);
			toPlay.clip = sound[chooseSound];

			if(varyPitch)
			{
				toPlay.audio.pitch = Random.Range(0.75f, 1.25f);
			}

			toPlay.audio.Play();

			if (sporadicRandom) { nextSound = Time.time + Random.Range(wMin, wMax); }
		}
	}

	virtual public void Main() { }
}
