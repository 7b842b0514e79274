using UnityEngine;

public class SettingMaterial : MonoBehaviour
{
	public static SettingMaterial instance;
	public float curve, startCurve, bendSpeed = 0.01f;

	void Awake()
	{
		instance = this;
	}

	// The world bends further as the run goes on.
	void Update()
	{
		if (GameController.instace.IsPlaying())
			curve += bendSpeed * Time.deltaTime;
	}

	public void ResetCurve()
	{
		curve = startCurve;
	}
}
