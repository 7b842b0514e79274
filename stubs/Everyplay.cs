// Stands in for Everyplay, the service that records a run's video and shares it.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Everyplay
{
	static bool recording;
	static Dictionary<string, object> metadata = new Dictionary<string, object>();

	public static bool IsRecording() { return recording; }
	public static void StartRecording() { recording = true; Debug.Log("Everyplay: recording"); }
	public static void StopRecording() { recording = false; Debug.Log("Everyplay: stopped"); }
	public static void PauseRecording() { Debug.Log("Everyplay: paused"); }
	public static void ResumeRecording() { Debug.Log("Everyplay: resumed"); }
	public static void SetMetadata(string key, object value) { metadata[key] = value; }
	public static void ShowSharingModal() { Debug.Log("Everyplay: sharing " + string.Join(", ", metadata.Select(m => m.Key + "=" + m.Value))); }
	public static void Show() { Debug.Log("Everyplay: video gallery"); }
}
