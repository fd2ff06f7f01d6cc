using System.Collections.Generic;
using UnityEngine;

// Draws each splash that SplashLoader hands on over the whole screen for splashTime seconds, in order.
public class SplashDisplayer : MonoBehaviour {

	public float splashTime = 2;
	public bool AllSplashesLoaded { get; set; }

	List<Texture2D> splashes = new List<Texture2D>();
	int current = -1;	// -1 until started, splashes.Count once all are shown
	float shownTime;

	bool Displaying => current >= 0 && current < splashes.Count;

	public void AddSplash(Texture2D splash) => splashes.Add(splash);

	public void StartDisplayingSplashes() => current = 0;

	void Update() {
		if (!Displaying) return;
		shownTime += Time.deltaTime;
		// The last splash stays up until more arrive or all are loaded.
		if (shownTime >= splashTime && (current + 1 < splashes.Count || AllSplashesLoaded)) {
			current++;
			shownTime = 0;
		}
	}

	void OnGUI() {
		if (Displaying) GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), splashes[current]);
	}
}
