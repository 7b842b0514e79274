/*
 * Runs the player during a run: each power-up lasts powerUpTime seconds from its latest use,
 * Update adds distance while the game is playing, and a trigger counts a bill or costs a life
 * unless the shield is on.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
	public float speed = 10, powerUpTime = 5;
	float impulseEnd, shieldEnd, fullMultiplyEnd;

	public void Impulse()
	{
		impulseEnd = Time.time + powerUpTime;
	}

	public bool IsImpulseActive()
	{
		return Time.time < impulseEnd;
	}

	public void Shield()
	{
		shieldEnd = Time.time + powerUpTime;
	}

	public bool IsShieldActive()
	{
		return Time.time < shieldEnd;
	}

	public void FullMultiply()
	{
		fullMultiplyEnd = Time.time + powerUpTime;
	}

	public bool IsFullMultiplyActive()
	{
		return Time.time < fullMultiplyEnd;
	}

	// The distance is the run's score: an impulse runs faster, a full multiply scores double.
	void Update()
	{
		if (GameController.instace.IsPlaying())
			GameAttribute.gameAttribute.distance += speed * Time.deltaTime * (IsImpulseActive() ? 2 : 1) * (IsFullMultiplyActive() ? 2 : 1);
	}

	void OnTriggerEnter(Collider other)
	{
		if (!GameController.instace.IsPlaying())
			return;
		if (other.name == "Bill")
			GameAttribute.gameAttribute.bill++;
		else if (!IsShieldActive() && --GameAttribute.gameAttribute.life <= 0)
			GameController.instace.Die();
	}
}
