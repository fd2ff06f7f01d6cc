using UnityEngine;

public class WebPageLauncher : MonoBehaviour{
	
	public bool loadURLFromMisc = false;	// loads the URL from a misc item based on the misc key.
	public string URL = "www.studio-site.example";
	public bool launchOnQuit = true;
	public string miscURLKey = "quitURL";	// key for the url.
	
	void Start(){
		
		if(loadURLFromMisc){
			// Replaces the Inspector URL, once at startup.
			URL = MiscLoader.Instance.GetLocalizedValue(miscURLKey);
		}
	}
	
	void CheckURL(){
		// Case-sensitive check; the prefix is stored back into URL, so repeated launches never add
		// it twice.
		if(!URL.StartsWith("http://") && !URL.StartsWith("https://")){
			URL = "http://" + URL;
		}

	}
	
	public void LaunchWebPage(){
		CheckURL();
		Application.OpenURL(URL);
	}
	
	void OnApplicationQuit() {
        if (launchOnQuit) {
			LaunchWebPage();
		}
    }
}
