using System.Collections;
using UnityEngine;

public class PatternSystem : MonoBehaviour
{
	public static PatternSystem instance;
	public bool loadingComplete;

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		StartCoroutine(LoadPatterns());
	}

	// The track's pieces the player can meet, one a frame.
	IEnumerator LoadPatterns()
	{
		new GameObject("Obstacle").AddComponent<Collider>();
		yield return null;
		new GameObject("Bill").AddComponent<Collider>();
		loadingComplete = true;
	}
}
