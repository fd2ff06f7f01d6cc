/*
 * Loads each .jpg or .png file from a folder under Application.dataPath into the required
 * SplashDisplayer, one file at a time inside a coroutine. Display starts once the first image
 * arrives. The displayer's AllSplashesLoaded flag stays false until every file has been checked.
 */
using System.Collections;
using System.IO;
using UnityEngine;

[RequireComponent (typeof (SplashDisplayer))]
public class SplashLoader : MonoBehaviour
{
	private SplashDisplayer displayer;
	public string directory = "splash";
	private bool firstSplash = true;

	// Use this for initialization
	void Start () {
		displayer = GetComponent<SplashDisplayer>();
		LoadSplashes();
	}
	
	void LoadSplashes (){
		StartCoroutine(LoadSplashesCoroutine());
	}

	IEnumerator LoadSplashesCoroutine () {
		DirectoryInfo dirInfo = new DirectoryInfo(Application.dataPath + "/" + directory);
		FileInfo[] files = dirInfo.GetFiles();
		displayer.AllSplashesLoaded = false;
		foreach (FileInfo fileInfo in files) {
			if(IsAcceptableImageFile(fileInfo)) {
				string filePath = "file://" + fileInfo.FullName;
				WWW www = new WWW(filePath);
				// Suspends the coroutine until this file finishes loading, so images are added in
				// directory order.
				yield return www;
				displayer.AddSplash(www.texture);
				www.Dispose();

				// If the folder holds no accepted images, StartDisplayingSplashes is never called.
				if (firstSplash){
					firstSplash = false;
					displayer.StartDisplayingSplashes();
				}
			}
		}
		displayer.AllSplashesLoaded = true;
	}

	private bool IsAcceptableImageFile (FileInfo fileInfo) {
		return fileInfo.Extension.ToLower().Equals(".jpg") ||
										 fileInfo.Extension.ToLower().Equals(".png");
	}
}
