using UnityEngine;

/// <summary>
/// Holds the clips that CarScript plays on crash and fuel pickup.
/// </summary>
public class AudioManager : MonoBehaviour
{
	public AudioSource carBackSound;
	public AudioSource carPlayerSound;
	public AudioSource carCrashSound;
	public AudioSource fuel;
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
