/*
 * Replaces audioSource's clip with audioClip and plays it from the beginning.
 */
using UnityEngine;

public class AudioBtn : MonoBehaviour {
	public AudioSource audioSource;
	public AudioClip audioClip;
	
	
		public void playClip()
	{
		audioSource.clip = audioClip; 
		audioSource.Play();
	}
}
