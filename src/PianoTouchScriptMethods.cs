using System.Reflection;
using UnityEngine;

public partial class PianoTouchScript {

	void Start () {
		for (int k = 0; k < 88; k++) {
			for (int n = 1; n < 3; n++) {
				GameObject g = new GameObject("Sound" + Num(k) + (n == 1 ? "" : "x"));
				g.AddComponent<AudioSource>().clip = Instrument1;
				Set(g.name, g);
			}
		}
		CurrentVol = Vol1;
		OctaveOffset = Inst1Offset;
		TransposeOffset = 0;
		yOffset = Screen.height / 5;
		H = Screen.height - yOffset;
		W = Screen.width;
		keys = vSliderValue;
	}

	// The numbered fields are reached by name; the first of each has no number.
	string Num (int k) { return k == 0 ? "" : "" + k; }
	FieldInfo F (string name) { return typeof(PianoTouchScript).GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic); }
	object Get (string name) { return F(name).GetValue(this); }
	void Set (string name, object value) { F(name).SetValue(this, value); }
}
