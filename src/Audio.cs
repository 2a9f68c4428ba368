/*
 * Whenever the source is idle and the Music preference is 1 (the default), starts the track
 * indexed by the game master's level.
 */
using UnityEngine;

[System.Serializable]
public class Audio : MonoBehaviour
{
	public GameMaster gameMaster;
	public AudioClip[] tracks;
	
	public virtual void Update()
	{
		if (!audio.isPlaying && PlayerPrefs.GetInt("Music",1) == 1)
		{
			audio.clip = tracks[gameMaster.level];
			audio.Play();
		}
	}
	
	public virtual void Main()
	{
	}
}
