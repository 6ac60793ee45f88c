// Plays the engine's part for the piano: a frame each input line.
using System;
using System.Collections.Generic;
using UnityEngine;

// Stands in for the engine on standard input. It sets up the piano, runs Start and a first frame
// that lays out the keys, then makes one frame of each line. A line is down, up, drag or touch,
// followed by x y pairs in GUI coordinates. Each frame runs Update then OnGUI and prints the line,
// the textures drawn other than idle keys, and the sounding sources.
Screen.width = 800;
Screen.height = 480;
GameObject camera = new GameObject("Main Camera");
PianoTouchScript piano = camera.AddComponent<PianoTouchScript>();
foreach (var f in typeof(PianoTouchScript).GetFields()) {
	// Naming each clip and texture after its field lets the printout tell them apart.
	if (f.FieldType == typeof(AudioClip)) f.SetValue(piano, new AudioClip { name = f.Name });
	if (f.FieldType == typeof(Texture2D)) f.SetValue(piano, new Texture2D { name = f.Name });
}
piano.style = new GUIStyle();
camera.SendMessage("Start");
Vector2[] fingers = new Vector2[0];
Frame("start", EventType.Repaint, new Vector2(), fingers);

string line;
while ((line = Console.ReadLine()) != null) {
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	List<Vector2> points = new List<Vector2>();
	EventType type;
	try {
		for (int i = 1; i < words.Length; i += 2) points.Add(new Vector2(float.Parse(words[i]), float.Parse(words[i + 1])));
		// touch is a frame with no mouse event (Repaint).
		type = (EventType)Array.IndexOf(new[] {"down", "up", "drag", "touch"}, words[0]);
		// An unknown word gives -1, and a mouse word with no pair fails here too; an odd count of
		// numbers or an empty line throws on indexing and is caught.
		if (type < 0 || type < EventType.Repaint && points.Count == 0) throw new FormatException();
	} catch {
		Console.WriteLine("cannot read: " + line);
		continue;
	}
	if (type == EventType.Repaint) Frame(line, type, new Vector2(), points.ToArray());
	else Frame(line, type, points[0], fingers);
}

void Frame (string line, EventType type, Vector2 mouse, Vector2[] now) {
	List<Touch> touches = new List<Touch>();
	// Fingers match by their place in the line: with 2 before and 1 now, finger 0 is Moved and
	// finger 1 is sent Ended at its old spot.
	for (int i = 0; i < Math.Max(now.Length, fingers.Length); i++) {
		Vector2 p = i < now.Length ? now[i] : fingers[i];
		TouchPhase phase = i >= now.Length ? TouchPhase.Ended : i < fingers.Length ? TouchPhase.Moved : TouchPhase.Began;
		// Touch y counts from the screen's bottom, so it is flipped here and Update flips it back.
		touches.Add(new Touch { fingerId = i, position = new Vector2(p.x, Screen.height - p.y), phase = phase });
	}
	fingers = now;
	Input.touches = touches.ToArray();
	Event.current = new Event { type = type, mousePosition = mouse };
	GUI.drawn.Clear();
	camera.SendMessage("Update");
	camera.SendMessage("OnGUI");
	Console.WriteLine(line);
	foreach (var (texture, r) in GUI.drawn) {
		if (texture != piano.WhiteKey && texture != piano.BlackKey) Console.WriteLine($"  draw {texture.name} {r.x:0.#} {r.y:0.#} {r.width:0.#} {r.height:0.#}");
	}
	foreach (AudioSource a in UnityEngine.Object.FindObjectsOfType<AudioSource>()) {
		if (a.isPlaying && a.volume > 0) Console.WriteLine($"  sound {a.gameObject.name} pitch {a.pitch:0.###} volume {a.volume} {a.clip.name}");
	}
}
