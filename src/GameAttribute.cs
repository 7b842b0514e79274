/*
 * Shared run state (playing, paused, lives, collected bills and distance) that other classes reach
 * through the static set in Awake.
 */
using UnityEngine;

public class GameAttribute : MonoBehaviour
{
	public static GameAttribute gameAttribute;
	public bool isPlaying, paused, suspended;
	public int life, bill;
	public float distance;

	void Awake()
	{
		gameAttribute = this;
	}

	public void Pause()
	{
		paused = true;
	}
}
