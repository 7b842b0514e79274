/*
 * A one-button notice shown as a label; OnClickOk hides it and then raises OnComplete if anyone
 * subscribed.
 */
using System;
using UnityEngine;

public class Message : MonoBehaviour
{
	public event Action OnComplete;

	public static Message Create(string title, string text)
	{
		GameObject message = new GameObject("Message");
		message.AddComponent<UILabel>().text = title + ": " + text + " [OK]";
		return message.AddComponent<Message>();
	}

	void OnClickOk()
	{
		gameObject.SetActive(false);
		if (OnComplete != null)
			OnComplete();
	}
}
