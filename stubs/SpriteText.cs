// Small working replacement for a Unity GUI library's SpriteText: its text and character size.
using UnityEngine;

public class SpriteText : MonoBehaviour {
	public string Text;
	public float characterSize = 1;
}
