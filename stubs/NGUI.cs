// Stands in for NGUI, the interface library: the button that was clicked, and labels that print their text.
using UnityEngine;

public class UIButton : MonoBehaviour { public static UIButton current; }

public class UILabel : MonoBehaviour
{
	string value;
	public string text { get { return value; } set { this.value = value; Debug.Log(name + ": " + value); } }
}
