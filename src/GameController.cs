/*
 * Runs a game from start to end: StartGame resets the shared GameAttribute state and shows the
 * player, a first play adds a timed tutorial, and Die pauses and opens the save-me countdown that
 * Update runs down. GameOver or EndPlaying then closes the run. Each rescue doubles saveMeCost,
 * and rescues are free during the tutorial.
 */
using System.Collections;
using UnityEngine;

public class GameController : MonoBehaviour
{
	public static GameController instace;
	public PlayerController player;
	public bool firstPlay;
	public int tutorialStep;
	public float saveMeTime = 5;
	float saveMeCountDown;
	bool saveMeCountDownPaused;
	int saveMeCost;

	void Awake()
	{
		instace = this;
		firstPlay = GameData.LoadFirstPlay();
	}

	public IEnumerator StartRecording()
	{
		GameData.SaveRecordingFinished(false);
		yield return null;
		Everyplay.StartRecording();
	}

	public void StartGame()
	{
		GameAttribute.gameAttribute.isPlaying = true;
		GameAttribute.gameAttribute.paused = false;
		GameAttribute.gameAttribute.life = 1;
		GameAttribute.gameAttribute.distance = 0;
		saveMeCost = 1;
		saveMeCountDown = 0;
		player.gameObject.SetActive(true);
		if (firstPlay)
		{
			TutorialInit();
			// Starting it by name lets StopCoroutine("EndTutorial") cancel it.
			StartCoroutine("EndTutorial");
		}
	}

	IEnumerator EndTutorial()
	{
		// Three two-second waits take step 0 to 3; a step already at 3 or more goes straight to
		// the go animation.
		while (tutorialStep < 3)
		{
			yield return new WaitForSeconds(2);
			tutorialStep++;
		}
		GUIControllerGP.instance.goAnim.SetActive(true);
		yield return new WaitForSeconds(1);
		GUIControllerGP.instance.goAnim.SetActive(false);
		firstPlay = false;
		GameData.SaveFirstPlay(false);
	}

	public void TutorialInit()
	{
		tutorialStep = 0;
	}

	public bool IsDoingTutorial()
	{
		return firstPlay && GameAttribute.gameAttribute.isPlaying;
	}

	public bool IsPlaying()
	{
		return GameAttribute.gameAttribute.isPlaying && !GameAttribute.gameAttribute.paused;
	}

	public PlayerController GetPlayerController()
	{
		// Null while the player is hidden, that is, before a run and after EndPlaying.
		return player.gameObject.activeSelf ? player : null;
	}

	public int GetSaveMeCost()
	{
		return IsDoingTutorial() ? 0 : saveMeCost;
	}

	public void Die()
	{
		GameAttribute.gameAttribute.Pause();
		if (Everyplay.IsRecording())
			Everyplay.PauseRecording();
		GUIControllerGP.instance.saveMe.SetActive(true);
		// Die does not end the run: it starts a countdown of saveMeTime seconds, and Update calls
		// GameOver when it runs out.
		ResetSaveMe();
	}

	public void PauseSaveMeCountDown()
	{
		saveMeCountDownPaused = true;
	}

	public void ResetSaveMe()
	{
		saveMeCountDown = saveMeTime;
		saveMeCountDownPaused = false;
	}

	public void SaveMe()
	{
		// Costs go 1, 2, 4, 8 and onward from StartGame's reset.
		saveMeCost *= 2;
		// Zeroing the countdown stops Update from reaching GameOver.
		saveMeCountDown = 0;
		GameAttribute.gameAttribute.life = 1;
		GameAttribute.gameAttribute.paused = false;
	}

	void Update()
	{
		// The game's paused flag does not stop this countdown, since Die itself pauses the game;
		// only PauseSaveMeCountDown does.
		if (GameAttribute.gameAttribute.isPlaying && saveMeCountDown > 0 && !saveMeCountDownPaused)
		{
			saveMeCountDown -= Time.deltaTime;
			GUIControllerGP.instance.saveMeCountDown.text = saveMeCountDown.ToString();
			// Reaching zero or below ends the run once, because the check above stops the
			// countdown after that.
			if (saveMeCountDown <= 0)
				GameOver();
		}
	}

	void GameOver()
	{
		GUIControllerGP.instance.SaveMeOff();
		// isPlaying stays true here until EndPlaying clears it.
		Everyplay.StopRecording();
		GameData.SaveRecordingFinished(true);
		GUIControllerGP.instance.cameraScore.SetActive(true);
	}

	// The run's bills join the saved ones, and the player leaves the track.
	public void EndPlaying()
	{
		GameAttribute.gameAttribute.isPlaying = false;
		// bill is zeroed right after, so a second EndPlaying adds nothing more.
		GameData.SaveBill(GameData.LoadBill() + GameAttribute.gameAttribute.bill);
		GameAttribute.gameAttribute.bill = 0;
		player.gameObject.SetActive(false);
	}
}
