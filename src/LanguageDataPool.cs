using System.Collections.Generic;
using System.IO;

// One data file loaded into items by key. Each line is "key=value", optionally followed by "|size".
public class LanguageDataPool : Dictionary<string, LanguageDataPool.Item> {

	public class Item {
		public string value;
		public float characterSize;	// 0 when the line gives no size
	}

	public LanguageDataPool(string path) {
		foreach (string line in File.ReadAllLines(path)) {
			string[] keyValue = line.Split('=', 2);
			string[] valueSize = keyValue[1].Split('|');
			Item item = new Item { value = valueSize[0] };
			if (valueSize.Length > 1) item.characterSize = float.Parse(valueSize[1]);
			this[keyValue[0]] = item;
		}
	}
}
