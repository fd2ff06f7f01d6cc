using System.IO;
using System.Collections;
using UnityEngine;

[RequireComponent(typeof(MeshRenderer))]
public class ExternalImage : MonoBehaviour {

	MeshRenderer meshRenderer;
	public string directory = "Localization/Images";	// directory with images (relative path)
	public string imageName = "image.png";				// image file name (with extensions)

	void Start () {
		meshRenderer = GetComponent<MeshRenderer>();

		LoadImage();
	}

	void LoadImage ()
	{
		StartCoroutine(LoadImageCoroutine());
	}

	IEnumerator LoadImageCoroutine ()
	{
		// Create file info for the image in directory
		FileInfo fileInfo = new FileInfo(Application.dataPath + "/" + directory + "/" + imageName);

		// Check whether image extension are supported
		if(IsAcceptableImageFile(fileInfo))
		{						
			string 	filePath = "file://"+ fileInfo.FullName;
			WWW 	www = new WWW(filePath);
			
			// The texture can be read only after the download finishes.
			yield return www;

			meshRenderer.material.mainTexture = www.texture;
		}
	}

	bool IsAcceptableImageFile ( FileInfo fileInfo )
	{
		// The check ignores case. Other extensions, such as ".jpeg", leave the material unchanged.
		return (fileInfo.Extension.ToLower().Equals(".jpg") || fileInfo.Extension.ToLower().Equals(".png"));
	}
}
