/*
 * A yes/no prompt shown as one label; the click handlers, reached by name through messages, hide
 * it and then raise OnComplete with true or false, doing nothing more when no one subscribed.
 */
using System;
using UnityEngine;

public class Dialog : MonoBehaviour
{
	public event Action<bool> OnComplete;

	public static Dialog Create(string title, string text, string yes, string no)
	{
		GameObject dialog = new GameObject("Dialog");
		dialog.AddComponent<UILabel>().text = title + ": " + text + " [" + yes + "] [" + no + "]";
		return dialog.AddComponent<Dialog>();
	}

	void OnClickYes()
	{
		Close(true);
	}

	void OnClickNo()
	{
		Close(false);
	}

	void Close(bool result)
	{
		gameObject.SetActive(false);
		if (OnComplete != null)
			OnComplete(result);
	}
}
