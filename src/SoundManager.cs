/*
 * Plays named sounds through one AudioSource added in Awake, so a new clip replaces the one
 * playing.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
	public static SoundManager instance;
	AudioSource source;

	void Awake()
	{
		instance = this;
		source = gameObject.AddComponent<AudioSource>();
	}

	public void PlayingSound(string name, bool loop, Vector3 position)
	{
		source.clip = name;
		source.loop = loop;
		source.Play();
	}
}
