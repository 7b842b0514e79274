// Stands in for UniRate, the prompt that asks the player to rate the game.
using UnityEngine;

public class UniRate
{
	public static UniRate Instance = new UniRate();
	public void RateIfNetworkAvailable() { Debug.Log("UniRate: rate this game?"); }
}
