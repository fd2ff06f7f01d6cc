// Plain stand-in for the Unity engine, members called here only; the screen and the browser print.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine;

public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
	public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
	public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
	/// <summary>
	/// A zero-length vector gives NaN components here, while Unity's normalized returns the zero
	/// vector.
	/// </summary>
	public Vector3 normalized => this * (1 / MathF.Sqrt(x * x + y * y + z * z));
	public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public record struct Rect(float x, float y, float width, float height);
public struct Color { public static Color black; }

public class RequireComponent(Type type) : Attribute { public Type type = type; }

public class GameObject {
	public Transform transform;
	internal List<Component> components = new List<Component>();

	public GameObject(string name) { transform = AddComponent<Transform>(); }

	public T AddComponent<T>() where T : Component => (T)Add(typeof(T));

	Component Add(Type type) {
		foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
			if (!components.Exists(required.type.IsInstanceOfType)) Add(required.type);
		var component = (Component)Activator.CreateInstance(type);
		component.gameObject = this;
		components.Add(component);
		return component;
	}

	public void SendMessage(string methodName) {
		// A message that no component handles passes silently here, while Unity by default logs an
		// error.
		foreach (Component c in components.ToArray())
			c.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(c, null);
	}
}

public class Component {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public T GetComponent<T>() => (T)(object)gameObject.components.Find(c => c is T);
	public void SendMessage(string methodName) => gameObject.SendMessage(methodName);
}

public class Transform : Component {
	public Vector3 position, forward;
	public void LookAt(Vector3 point) { forward = (point - position).normalized; }
}

public class MonoBehaviour : Component {
	// Runs it through at once: WWW needs no wait here.
	public void StartCoroutine(IEnumerator routine) { while (routine.MoveNext()) { } }
}

public class Texture { public string name; }
public class Texture2D : Texture { }
public class Material { public Texture mainTexture; }
public class MeshRenderer : Component { public Material material = new Material(); }

public class WWW(string url) : IDisposable {
	public byte[] bytes = File.ReadAllBytes(new Uri(url).LocalPath);
	public Texture2D texture = new Texture2D { name = Path.GetFileName(url) };
	public void Dispose() { }
}

public static class Application {
	public static string dataPath = "Assets";
	public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
}

public static class GUI {
	/// <summary>
	/// Returns the value it is given, while Unity returns the value the user drags the slider to.
	/// </summary>
	public static float VerticalSlider(Rect position, float value, float topValue, float bottomValue) => value;
	public static void TextArea(Rect position, string text) { }
	public static void DrawTexture(Rect position, Texture image) => Console.WriteLine("DrawTexture " + image.name);
}

public static class Screen { public static int width = 800, height = 600; }
/// <summary>
/// Writable here, but read-only in Unity, as is Application.dataPath.
/// </summary>
public static class Time { public static float deltaTime; }
public static class Mathf { public static float Clamp01(float value) => Math.Clamp(value, 0f, 1f); }
public static class Gizmos { public static Color color; public static void DrawLine(Vector3 from, Vector3 to) { } }
public static class Debug { public static void LogWarning(object message) => Console.WriteLine(message); }
