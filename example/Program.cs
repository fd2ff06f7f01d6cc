// Plays the engine's part for the scripts and prints what they show.
using System;
using UnityEngine;

// A first argument replaces the data folder; otherwise the path climbs four folders from the build
// output to the project's Assets.
Application.dataPath = args.Length > 0 ? args[0] : AppContext.BaseDirectory + "../../../../Assets";

// Each component gets its own object, so GetComponent on it finds only that component, its
// Transform and what RequireComponent adds.
T Add<T>() where T : Component => new GameObject("").AddComponent<T>();

Transform Node(float x, float z) {
	var node = new GameObject("node").transform;
	// Every node has height 2, so both paths lie in one horizontal plane.
	node.position = new Vector3(x, 2, z);
	return node;
}

var camera = Add<CameraController>();
camera.fsm = Add<PlayMakerFSM>();
camera.lookTarget = Node(0, 0);
camera.movePath = new[] { Node(0, -10), Node(10, -10), Node(10, 0) };
camera.lookPath = new[] { Node(0, 0), Node(5, 5) };
var counter = Add<DayCounterScript>();
counter.dayCountText = Add<SpriteText>();
counter.dayNameText = Add<SpriteText>();
var image = Add<ExternalImage>();
var web = Add<WebPageLauncher>();
web.loadURLFromMisc = true;
// Send runs a method on these five objects in this order, so every Start has run before the first
// Update.
Component[] all = { camera, counter, image, Add<SplashLoader>(), web };
void Send(string message) {
	foreach (var component in all) component.SendMessage(message);
}

Send("Start");
Console.WriteLine("material: " + image.GetComponent<MeshRenderer>().material.mainTexture?.name);
Time.deltaTime = 1;
// With one-second frames, percentage steps 0, 0.25, 0.5, 0.75, 1.
for (int frame = 0; frame <= 4; frame++) {
	camera.fsm.FsmVariables.GetFsmFloat("percentage").Value = frame / 4f;
	Send("Update");
	Console.WriteLine($"frame {frame}: camera at {camera.transform.position}");
	Send("OnGUI");
}
// After StopAnimate, the value given to SetPercentage sets the position at the next Update, as the
// tests also expect.
camera.StopAnimate();
camera.SetPercentage(0.8f);
Send("Update");
Console.WriteLine("menu: camera at " + camera.transform.position);
// Day 8 comes right after day 7, so it shows how names go on after a week.
foreach (int day in new[] { 1, 7, 8 }) {
	counter.Day = day;
	Console.WriteLine(counter.dayCountText.Text + ": " + counter.dayNameText.Text);
}
Send("OnDrawGizmos");
Send("OnApplicationQuit");
