using UnityEngine;

// Misc items, such as URLs: Localization/Misc.txt under Application.dataPath.
public class MiscLoader {

	static MiscLoader instance;
	public static MiscLoader Instance => instance ??= new MiscLoader();

	LanguageDataPool pool = new LanguageDataPool(Application.dataPath + "/Localization/Misc.txt");

	public string GetLocalizedValue(string key) => pool[key].value;
}
