// Does the engine's part for src/test.cs through the stand-in engine: lays out the scene, makes
// the buttons, and gazes at the button each line of standard input names.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;

Engine engine = new Engine ();
for (string line; (line = Console.ReadLine ()) != null;) {
	if (line.Trim ().Length > 0 && engine.Gaze (line))
		foreach (string shown in engine.Shown ())
			Console.WriteLine (shown);
}

public class Engine {
	private const float FrameTime = 0.25f;
	private static readonly string[] Parents = {"Ovalado", "Redondo", "Cuadrado", "Alargado", "Diamante", "ContOvalado", "ContRedondo", "ContCuadrado", "ContAlargado", "ContDiamante"};
	private readonly Dictionary<string, GameObject> scene = new Dictionary<string, GameObject> ();
	private readonly Dictionary<string, test> buttons = new Dictionary<string, test> ();

	// The scene: the ten parents, each with 120 hidden children in a row, and each child a renderer
	// of seven slots that hold the starting material "plain".
	public Engine() {
		Material plain = new Material ("plain");
		foreach (string name in Parents) {
			scene[name] = new GameObject (name);
			for (int i = 1; i <= 120; i++) {
				GameObject child = new GameObject (name + i);
				child.transform.parent = scene[name].transform;
				child.SetActive (false);
				child.AddComponent<Renderer> ().materials = Enumerable.Repeat (plain, 7).ToArray ();
			}
		}
	}

	// The button that calls a public method of test, with the material it passes, made the first
	// time it is named; null when test has no such method.
	public test Button(string method, string material) {
		string key = method + " " + material;
		if (!buttons.ContainsKey (key)) {
			MethodInfo called = typeof(test).GetMethod (method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
			if (called == null)
				return null;
			GameObject button = new GameObject (key);
			buttons[key] = button.AddComponent<test> ();
			foreach (string name in Parents)
				typeof(test).GetField (name).SetValue (buttons[key], scene[name]);
			Call (buttons[key], "Start");
			Trigger trigger = button.AddComponent<Trigger> ();
			trigger.method = called;
			trigger.material = new Material (material);
		}
		return buttons[key];
	}

	// A line "<seconds> <method> [material]": gazes at that button for that long, a frame at a time,
	// then looks away. False when there is no such button.
	public bool Gaze(string line) {
		string[] words = line.Split ((char[])null, StringSplitOptions.RemoveEmptyEntries);
		test button = Button (words[1], words.Length > 2 ? words[2] : null);
		if (button == null) {
			Console.WriteLine ("no such button: " + words[1]);
			return false;
		}
		button.PointerEnter ();
		for (int frames = (int)Math.Round (float.Parse (words[0]) / FrameTime); frames > 0; frames--)
			Frame (button);
		button.PointerDown ();
		return true;
	}

	public static void Frame(test button) {
		Time.deltaTime = FrameTime;
		Call (button, "Update");
	}

	private static void Call(test button, string method) {
		typeof(test).GetMethod (method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke (button, null);
	}

	// A line for each parent that shows a child: the shown children, then every slot below the parent
	// that no longer holds "plain".
	public IEnumerable<string> Shown() {
		foreach (string name in Parents) {
			Transform[] children = scene[name].GetComponentsInChildren<Transform> (true);
			IEnumerable<int> indices = Enumerable.Range (1, children.Length - 1);
			IEnumerable<string> shown = indices.Where (i => children[i].gameObject.activeSelf).Select (i => i.ToString ());
			if (!shown.Any ())
				continue;
			IEnumerable<string> painted = from i in indices
				let slots = children[i].gameObject.GetComponent<Renderer> ().materials
				from slot in Enumerable.Range (0, slots.Length)
				where slots[slot].name != "plain"
				select i + "[" + slot + "]=" + slots[slot].name;
			yield return name + ": " + string.Join (" ", shown.Concat (painted));
		}
	}
}

// What the scene's event trigger does on a button: calls that button's method on its test by name.
public class Trigger : MonoBehaviour, IPointerDownHandler {
	public MethodInfo method;
	public Material material;

	public void OnPointerDown(PointerEventData eventData) {
		Console.WriteLine ("press " + method.Name);
		method.Invoke (gameObject.GetComponent<test> (), method.GetParameters ().Length > 0 ? new object[] { material } : null);
	}
}
