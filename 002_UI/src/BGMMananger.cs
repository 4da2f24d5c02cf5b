/*
 * Keeps one current background track: Play stops the previous track and stores the new one,
 * starting it only if background sound is enabled in the client options.
 */
using UnityEngine;
using Client;

public class BGMMananger : MonoBehaviour {

	public static BGMMananger Instance;

	AudioSource curBGM;

	public BGMMananger()
	{
		Instance = this;
	}

	public void Stop()
	{
		if (curBGM == null)
			return;

		curBGM.Stop();
	}
	
	public void Resume()
	{
		if (curBGM == null)
			return;

		curBGM.Play();
	}

	public void Play(AudioSource audio)
	{
		if (curBGM != null) 
		{
			curBGM.Stop();
		}

		curBGM = audio;

		if (ClientOption.Instance.BackgroundSound)
			curBGM.Play ();
	}

}
