/*
 * Plays an 88-key piano of 52 white and 36 black keys, reading and writing its many numbered
 * fields by name through reflection. OnGUI lays out the key rectangles, draws the header and keys,
 * and plays the mouse; Update plays the touches. Both hit-test through KeyAt against the
 * rectangles OnGUI last laid out, and both end in ReleaseAllBut, which releases every key left
 * unheld.
 */
using System.Reflection;
using UnityEngine;

public partial class PianoTouchScript {

	// Semitones above the octave's A: white keys A B C D E F G, black keys; and the white key each black key follows.
	private static int[] whiteSteps = {0, 2, 3, 5, 7, 8, 10}, blackSteps = {1, 4, 6, 9, 11}, blackAfter = {0, 2, 3, 5, 6};

	void Start () {
		// Key k gets sources Sound{k} and Sound{k}x, each kept in the field of that name.
		for (int k = 0; k < 88; k++) {
			for (int n = 1; n < 3; n++) {
				GameObject g = new GameObject(SoundName(k, n));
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

	void Update () {
		// With no touches nothing here changes, and the mouse in OnGUI takes over.
		if (Input.touchCount == 0) return;
		int f = 0;
		for (int t = 0; t < Input.touchCount; t++) {
			Touch touch = Input.GetTouch(t);
			fingerID = touch.fingerId;
			Vector2 p = new Vector2(touch.position.x, Screen.height - touch.position.y);
			// Began strikes even a held key; Moved strikes only when the finger slides onto a key
			// not yet held.
			if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Moved) Press(p, touch.phase == TouchPhase.Began);
			if (f < 10 && touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled) Set("fingerPos" + ++f, p);
		}
		while (f < 10) Set("fingerPos" + ++f, new Vector2(-1, -1));
		int[] held = new int[10];
		for (f = 0; f < 10; f++) held[f] = KeyAt((Vector2)Get("fingerPos" + (f + 1)));
		ReleaseAllBut(held);
	}

	void OnGUI () {
		// The mouse plays only while no finger is down: Unity turns the first touch into mouse events too.
		EventType e = Event.current.type;
		if (Input.touchCount == 0 && (e == EventType.MouseDown || e == EventType.MouseDrag)) {
			mouse = Event.current.mousePosition;
			ReleaseAllBut(new int[] {Press(mouse, false)});
		}
		if (Input.touchCount == 0 && e == EventType.MouseUp) ReleaseAllBut(new int[0]);

		RectHead = new Rect(0, 0, W, yOffset);
		GUI.DrawTexture(RectHead, Header);
		Rect r = new Rect(0, 0, yOffset, yOffset);
		if (GUI.Button(r, "", new GUIStyle())) sustain = !sustain;
		GUI.DrawTexture(r, sustain ? SustainButton_1 : SustainButton_2);
		for (int n = 1; n < 4; n++) if (GUI.Button(new Rect(yOffset * n, 0, yOffset, yOffset), "", new GUIStyle())) Choose(n);
		for (int n = 1; n < 4; n++) GUI.DrawTexture(new Rect(yOffset * n, 0, yOffset, yOffset), (Texture2D)Get("Inst" + n + "Button_" + ((bool)Get("inst" + n) ? 1 : 2)));
		// Scroll runs to 52 key widths less one screen: 26 keys across 800 pixels gives 800 * 52 /
		// 26 - 800 = 800.
		hSliderValue = GUI.HorizontalSlider(new Rect(yOffset * 4, 0, W - yOffset * 6, yOffset), hSliderValue, 0, W * 52 / keys - W, GUI.skin.horizontalSlider, style);
		vSliderValue = GUI.VerticalSlider(new Rect(W - yOffset, 0, yOffset / 2, yOffset), vSliderValue, 5, 52, GUI.skin.verticalSlider, style);
		keys = vSliderValue;

		float w = W / keys;
		for (int i = 0; i < 52; i++) {
			float x = w * i - hSliderValue;
			int n = i % 7;
			Set("Rect" + i + "Image", new Rect(x, yOffset, w, H));
			Set("Rect" + i, new Rect(x, yOffset + H / 2, w, H / 2));
			// A top half is hit only where no black key covers it: B and E on their right half,
			// other keys with a RectTop field on their left half, and the last key, with no black
			// key after it, across its whole width.
			if (Field("RectTop" + i) != null) Set("RectTop" + i, new Rect(n == 1 || n == 4 ? x + w / 2 : x, yOffset, i == 51 ? w : w / 2, H / 2));
			GUI.DrawTexture((Rect)Get("Rect" + i + "Image"), Held(White(i)) ? WhiteKeyDown : WhiteKey);
		}
		for (int j = 0; j < 36; j++) {
			// A black key starts halfway through the white key it follows and is one white key
			// wide: j = 6 follows white key 7 + 2 = 9 and starts at 9.5 w.
			Set("Rect" + j + "b", new Rect(w * (7 * (j / 5) + blackAfter[j % 5] + 0.5f) - hSliderValue, yOffset, w, H / 2));
			GUI.DrawTexture((Rect)Get("Rect" + j + "b"), Held(Black(j)) ? BlackKeyDown : BlackKey);
		}
	}

	void Choose (int n) {
		for (int m = 1; m < 4; m++) Set("inst" + m, m == n);
		OctaveOffset = (int)Get("Inst" + n + "Offset");
		CurrentVol = (float)Get("Vol" + n);
		for (int k = 0; k < 88; k++) Source(k, 1).clip = Source(k, 2).clip = (AudioClip)Get("Instrument" + n);
	}

	// Strikes the key under p when again, or when no finger or the mouse holds it yet; gives that key, or -1.
	int Press (Vector2 p, bool again) {
		int k = KeyAt(p);
		if (k >= 0 && (again || !Held(k))) Strike(k);
		return k;
	}

	void Strike (int k) {
		int n = (int)Get("Note" + Num(k));
		AudioSource a = Source(k, n);
		// Each semitone multiplies pitch by 2^(1/12), so a sum of -12 gives 0.5.
		a.pitch = Mathf.Pow(2, (k + OctaveOffset + TransposeOffset) / 12f);
		a.volume = CurrentVol;
		a.Play();
		Set("playedSound" + Num(k), true);
		// 3 - n swaps 1 and 2, so striking a key again plays through its other source.
		Set("Note" + Num(k), 3 - n);
	}

	void ReleaseAllBut (int[] held) {
		for (int k = 0; k < 88; k++) {
			if (System.Array.IndexOf(held, k) >= 0) continue;
			Set("playedSound" + Num(k), false);
			if (!sustain) Source(k, 1).volume = Source(k, 2).volume = NoteOffVol;
		}
	}

	int KeyAt (Vector2 p) {
		// Black keys are tested first because they lie over the tops of white keys.
		for (int j = 0; j < 36; j++) if (((Rect)Get("Rect" + j + "b")).Contains(p)) return Black(j);
		for (int i = 0; i < 52; i++) if (((Rect)Get("Rect" + i)).Contains(p) || Field("RectTop" + i) != null && ((Rect)Get("RectTop" + i)).Contains(p)) return White(i);
		return -1;
	}

	/// <summary>
	/// Seven white keys per octave: White(2) = 3, White(51) = 12 * 7 + 3 = 87, Black(1) = 4.
	/// </summary>
	int White (int i) { return 12 * (i / 7) + whiteSteps[i % 7]; }
	int Black (int j) { return 12 * (j / 5) + blackSteps[j % 5]; }
	bool Held (int k) { return (bool)Get("playedSound" + Num(k)); }
	AudioSource Source (int k, int n) { return ((GameObject)Get(SoundName(k, n))).GetComponent<AudioSource>(); }

	// The numbered fields are reached by name; the first of each has no number.
	string Num (int k) { return k == 0 ? "" : "" + k; }
	string SoundName (int k, int n) { return "Sound" + Num(k) + (n == 1 ? "" : "x"); }
	FieldInfo Field (string name) { return typeof(PianoTouchScript).GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic); }
	object Get (string name) { return Field(name).GetValue(this); }
	/// <summary>
	/// A name with no such field gives a null FieldInfo, so Get and Set throw.
	/// </summary>
	void Set (string name, object value) { Field(name).SetValue(this, value); }
}
