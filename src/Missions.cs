/*
 * Holds three mission flags, loaded from saved data in Awake, and the language source the host
 * assigns.
 */
using UnityEngine;
using I2.Loc;

public class Missions : MonoBehaviour
{
	public static Missions instance;
	public LanguageSource languageSource;
	public bool[] completed = new bool[3];

	void Awake()
	{
		instance = this;
		GameData.LoadMissionsAttributes();
	}

	public LanguageSource GetLanguageSource()
	{
		return languageSource;
	}
}
