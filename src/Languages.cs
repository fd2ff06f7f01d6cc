/*
 * Reads the English data file once, on the first use of Instance, and looks texts up by key.
 * SimpleLocalization sets a SpriteText's character size when the line gives one, then sets its
 * text.
 */
using UnityEngine;

// Texts in the one language that ships: Localization/English.txt under Application.dataPath.
public class Languages {

	static Languages instance;
	public static Languages Instance => instance ??= new Languages();

	LanguageDataPool pool = new LanguageDataPool(Application.dataPath + "/Localization/English.txt");

	/// <summary>
	/// A key that is not in the file throws KeyNotFoundException from the dictionary.
	/// </summary>
	public LanguageDataPool.Item GetLocalizedItem(string key) => pool[key];

	public string GetLocalizedValue(LanguageDataPool.Item item) => item.value;

	public void ApplyProperties(SpriteText text, LanguageDataPool.Item item) {
		if (item.characterSize > 0) text.characterSize = item.characterSize;
	}

	public void SimpleLocalization(SpriteText text, string key) {
		LanguageDataPool.Item item = GetLocalizedItem(key);
		ApplyProperties(text, item);
		text.Text = GetLocalizedValue(item);
	}
}
