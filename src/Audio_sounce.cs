/*
 * Holds one AudioSource. PlayMusic replaces it before starting, and stop or pause act only while
 * it is playing.
 */
using UnityEngine;

public class Audio_sounce : MonoBehaviour {

	public AudioSource music;
	public float musicVolume;

	void PlayMusic(AudioSource Wmusic,bool play)
	{
		music = Wmusic;
		if(!music.isPlaying && play)
		music.Play();
	}

	void StopMusic(bool start)
	{
		if(music.isPlaying && !start)
		music.Stop();
	}

	void PauseMusic()
	{
		if(music.isPlaying)
			music.Pause();
	}


}
