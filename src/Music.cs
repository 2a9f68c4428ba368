/*
 * Survives scene loads; SetTrack loops the track whose index is the loaded scene, playing unless
 * the Music pref is 0.
 */
using UnityEngine;

[System.Serializable]
public class Music : MonoBehaviour
{
	public AudioClip[] tracks;
	
	public virtual void Awake()
	{
		Object.DontDestroyOnLoad(gameObject);
	}
	
	public virtual void SetTrack()
	{
		audio.clip = tracks[Application.loadedLevel];
		audio.loop = true;
		if (PlayerPrefs.GetInt("Music",1) != 0)
		{
			audio.Play();
		}
	}
}
