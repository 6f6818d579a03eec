/*
 * Starts the required AudioSource on this object playing its assigned clip as soon as the object
 * starts.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class playaudio : MonoBehaviour
{
	public AudioClip somfundo;

	
	private void Start ()
	{

		audio.Play();
	}
	
	
	private void Update ()
	{
	
	}
}
