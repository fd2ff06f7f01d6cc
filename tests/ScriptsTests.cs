/*
 * Runs each script on the stub engine and checks what it prints or sets. xUnit makes a new
 * instance for each test, and each instance captures console output afresh, so Lines gives only
 * what that test wrote. DataPath points Application.dataPath at the shipped Assets folder when no
 * files are named. Otherwise it points it at a new temporary folder holding empty files at the
 * named paths, where a trailing slash makes only a folder.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class ScriptsTests {

	StringWriter output = new StringWriter();

	public ScriptsTests() { Console.SetOut(output); }

	string[] Lines() => output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);

	static T Add<T>() where T : Component => new GameObject("test").AddComponent<T>();

	static void DataPath(params string[] files) {
		Application.dataPath = files.Length == 0 ? AppContext.BaseDirectory + "../../../../Assets" : Directory.CreateTempSubdirectory().FullName;
		foreach (string file in files) {
			Directory.CreateDirectory(Path.GetDirectoryName(Application.dataPath + file));
			// Empty files are enough, since the stub WWW only reads the bytes and names the
			// texture after the file.
			if (!file.EndsWith('/')) File.WriteAllText(Application.dataPath + file, "");
		}
	}

	static Transform Node(float x, float y) {
		var node = new GameObject("node").transform;
		node.position = new Vector3(x, y, 0);
		return node;
	}

	[Fact]
	public void CameraFollowsTheFsmThenTheMenuAndTheGizmos() {
		var camera = Add<CameraController>();
		camera.fsm = Add<PlayMakerFSM>();
		camera.lookTarget = Node(0, 0);
		camera.movePath = new[] { Node(0, 0), Node(10, 0) };
		camera.lookPath = new[] { Node(0, 5), Node(10, 5) };
		// At 0.5 the expected position (5,0,0) is halfway between the move nodes. Halfway along
		// the look nodes is (5,5,0), straight above it, which gives forward (0,1,0).
		camera.fsm.FsmVariables.GetFsmFloat("percentage").Value = 0.5f;
		camera.SendMessage("Update");
		Assert.Equal("(5.00, 0.00, 0.00)(0.00, 1.00, 0.00)", "" + camera.transform.position + camera.transform.forward);
		camera.StopAnimate();
		// 2 lies past the end of the path, yet the expected position is the last node, (10,0,0).
		camera.SetPercentage(2);
		camera.SendMessage("Update");
		Assert.Equal("(10.00, 0.00, 0.00)", "" + camera.transform.position);
		// OnDrawGizmos is expected to put both the camera and lookTarget 2.5 along their paths.
		camera.percentage = 0.25f;
		camera.SendMessage("OnDrawGizmos");
		Assert.Equal("(2.50, 0.00, 0.00)(2.50, 5.00, 0.00)", "" + camera.transform.position + camera.lookTarget.position);
	}

	[Fact]
	public void DayCounterShowsLocalizedDays() {
		DataPath();
		var counter = Add<DayCounterScript>();
		var count = counter.dayCountText = Add<SpriteText>();
		var name = counter.dayNameText = Add<SpriteText>();
		counter.Day = 8;
		// The count line is expected to carry size 2, while the name keeps the stub's default size
		// of 1.
		Assert.Equal("Day 8 2 Monday 1", $"{count.Text} {count.characterSize} {name.Text} {name.characterSize}");
		counter.Day = 14;
		Assert.Equal("Sunday", name.Text);
		Assert.True(counter.IsSunday());
		// A negative day is expected to print a single "Unknown day" warning and still show
		// Monday.
		counter.Day = -1;
		Assert.Equal("Monday", name.Text);
		Assert.Equal(new[] { "Unknown day" }, Lines());
	}

	[Fact]
	public void ExternalImageLandsOnTheMaterialOnlyForJpgOrPng() {
		// The gif file exists but is expected never to reach the material. The png object keeps
		// its default image name.
		DataPath("/Localization/Images/image.png", "/Localization/Images/image.gif");
		var png = Add<ExternalImage>();
		var gif = Add<ExternalImage>();
		gif.imageName = "image.gif";
		png.SendMessage("Start");
		gif.SendMessage("Start");
		Assert.Equal("image.png", png.GetComponent<MeshRenderer>().material.mainTexture.name);
		Assert.Null(gif.GetComponent<MeshRenderer>().material.mainTexture);
	}

	[Fact]
	public void SplashesShowOneAfterTheOtherThenNothing() {
		// c.txt is expected to be skipped. Setting deltaTime equal to splashTime moves to the next
		// splash on each Update, so the three frames draw a and b, and then nothing.
		DataPath("/splash/a.png", "/splash/b.jpg", "/splash/c.txt");
		var splash = Add<SplashLoader>();
		splash.SendMessage("Start");
		Time.deltaTime = splash.GetComponent<SplashDisplayer>().splashTime;
		for (int frame = 0; frame < 3; frame++) {
			splash.SendMessage("OnGUI");
			splash.SendMessage("Update");
		}
		Assert.Equal(new[] { "DrawTexture a.png", "DrawTexture b.jpg" }, Lines().Order());

		// An empty splash folder draws nothing, so the count stays at the two earlier lines, yet
		// loading is still marked as done.
		DataPath("/splash/");
		splash = Add<SplashLoader>();
		splash.SendMessage("Start");
		splash.SendMessage("OnGUI");
		Assert.Equal(2, Lines().Length);
		Assert.True(splash.GetComponent<SplashDisplayer>().AllSplashesLoaded);
	}

	[Fact]
	public void WebPageFromMiscOpensOnQuitWithOneScheme() {
		DataPath();
		var web = Add<WebPageLauncher>();
		web.loadURLFromMisc = true;
		// Quitting and a direct LaunchWebPage each open the Misc URL. Once URL is set and
		// launchOnQuit is cleared, quitting opens nothing and only the direct call opens the page.
		web.SendMessage("Start");
		web.SendMessage("OnApplicationQuit");
		web.LaunchWebPage();
		web.URL = "https://a.example";
		web.launchOnQuit = false;
		web.SendMessage("OnApplicationQuit");
		web.LaunchWebPage();
		string page = "OpenURL http://www.studio-site.example/thanks";
		Assert.Equal(new[] { page, page, "OpenURL https://a.example" }, Lines());
	}
}
