/*
 * Checks the piano through the stub engine. Each test builds a fresh piano whose clips and
 * textures are named after their fields, drives frames of mouse events or touches, and compares
 * the sounding sources or drawn textures as text.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PianoTests {
	GameObject camera = new GameObject("Main Camera");
	PianoTouchScript piano;
	AudioSource[] sources;

	public PianoTests () {
		Screen.width = 800;
		Screen.height = 480;
		piano = camera.AddComponent<PianoTouchScript>();
		foreach (var f in typeof(PianoTouchScript).GetFields()) {
			if (f.FieldType == typeof(AudioClip)) f.SetValue(piano, new AudioClip { name = f.Name });
			if (f.FieldType == typeof(Texture2D)) f.SetValue(piano, new Texture2D { name = f.Name });
		}
		camera.SendMessage("Start");
		// Start made this piano's 176 sources last, and those of earlier tests remain in the
		// stub's list.
		sources = Object.FindObjectsOfType<AudioSource>()[^176..];
		// This frame lays out the key rectangles that presses are tested against.
		Frame(EventType.Repaint, 0, 0);
	}

	void Frame (EventType type, float x, float y, params Touch[] touches) {
		Input.touches = touches;
		Event.current = new Event { type = type, mousePosition = new Vector2(x, y) };
		GUI.drawn.Clear();
		camera.SendMessage("Update");
		camera.SendMessage("OnGUI");
	}

	void Click (float x, float y) {
		Frame(EventType.MouseDown, x, y);
		Frame(EventType.MouseUp, x, y);
	}

	Touch Finger (int id, float x, float y, TouchPhase phase) {
		// Touch y counts from the screen's bottom, and Update flips it back.
		return new Touch { fingerId = id, position = new Vector2(x, Screen.height - y), phase = phase };
	}

	string Sounding () {
		return string.Join(" ", sources.Where(a => a.isPlaying && a.volume > 0).Select(a => $"{a.gameObject.name}:{a.pitch:0.###}:{a.volume}:{a.clip.name}"));
	}

	string[] Drawn () {
		return GUI.drawn.Select(d => d.texture.name).ToArray();
	}

	[Fact]
	public void StartMakesTheSourcesWithInstrument1 () {
		var names = Enumerable.Range(0, 88).SelectMany(k => new[] {"Sound" + (k > 0 ? k : ""), "Sound" + (k > 0 ? k : "") + "x"});
		Assert.Equal(names.OrderBy(n => n), sources.Select(a => a.gameObject.name).OrderBy(n => n));
		Assert.All(sources, a => Assert.Same(piano.Instrument1, a.clip));
	}

	[Fact]
	public void ClicksOnALowerHalfAnUncoveredTopAndABlackKeySoundTheirKeys () {
		Click(200, 400);
		Click(150, 100);
		Click(240, 150);
		// Sources are listed in creation order, not click order.
		Assert.Equal("Sound2:0.315:0.4:Instrument1 Sound3:0.334:0.4:Instrument1 Sound4:0.354:0.4:Instrument1", Sounding());
	}

	[Fact]
	public void AKeyStruckTwiceSoundsThroughBothSources () {
		Frame(EventType.MouseDown, 200, 400);
		Assert.Equal(new[] {"WhiteKeyDown"}, Drawn().Where(n => n.EndsWith("Down")));
		Frame(EventType.MouseUp, 200, 400);
		// Sustain starts on, so the first strike still sounds while the second takes the x source.
		Click(200, 400);
		Assert.Equal("Sound3:0.334:0.4:Instrument1 Sound3x:0.334:0.4:Instrument1", Sounding());
	}

	[Fact]
	public void LiftingOneOfTwoFingersWithSustainOffSilencesOnlyItsKey () {
		piano.sustain = false;
		Frame(EventType.Repaint, 0, 0, Finger(0, 200, 400, TouchPhase.Began), Finger(1, 280, 400, TouchPhase.Began));
		Assert.Equal("Sound3:0.334:0.4:Instrument1 Sound5:0.375:0.4:Instrument1", Sounding());
		// An Ended finger takes no slot, so only its key 5 is released.
		Frame(EventType.Repaint, 0, 0, Finger(0, 200, 400, TouchPhase.Moved), Finger(1, 280, 400, TouchPhase.Ended));
		Assert.Equal("Sound3:0.334:0.4:Instrument1", Sounding());
	}

	[Fact]
	public void TheSustainButtonTurnsSustainOffAndOn () {
		// (48, 48) is inside the sustain button, which spans 0 to yOffset = 480 / 5 = 96.
		Click(48, 48);
		Click(200, 400);
		Assert.Equal("", Sounding());
		Assert.Contains("SustainButton_2", Drawn());
		Click(48, 48);
		Click(200, 400);
		Assert.Equal("Sound3x:0.334:0.4:Instrument1", Sounding());
	}

	[Fact]
	public void Instrument2SoundsWithItsClipOffsetAndVolume () {
		// Instrument 2's button spans x 192 to 288.
		Click(240, 48);
		Assert.Equal("", Sounding());
		Click(200, 400);
		Assert.Equal("Sound3:0.595:0.5:Instrument2", Sounding());
		Assert.Equal(new[] {"Inst1Button_2", "Inst2Button_1", "Inst3Button_2"}, Drawn().Where(n => n.StartsWith("Inst")));
	}

	[Fact]
	public void TheSlidersScrollAndWidenTheKeys () {
		// The horizontal slider starts at 4 * 96 = 384 and is 800 - 576 = 224 wide, so x = 412
		// sets it an eighth of the way along.
		Click(412, 48);
		Click(200, 400);
		Assert.StartsWith("Sound12:", Sounding());
		// The vertical slider spans x 704 to 752 and y 0 to 96, so y = 48 gives 5 + 47 * 0.5 =
		// 28.5 keys across.
		Click(728, 48);
		Assert.Equal(Screen.width / 28.5f, GUI.drawn.First(d => d.texture == piano.WhiteKey).rect.width);
	}
}
