// Plays the engine's part for the game's scripts: lists two levels, builds the first from the
// real classes and runs it frame by frame at 1/60 s, printing what happens as it happens.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

class Program
{
	/// <summary>
	/// Last state printed for each label; Show compares against it, so a label is printed only when
	/// its state changes.
	/// </summary>
	static readonly Dictionary<string, string> seen = new Dictionary<string, string>();

	static void Main(string[] args)
	{
		// Levels loads level 0, and loading clears the engine's object list, so every object of
		// the scene is created after this call.
		Engine.Levels("Savanna", "BossLevel");

		// the intro
		GameObject cam1 = new GameObject("cam1", typeof(Camera), typeof(AudioSource));
		cam1.tag = "MainCamera";
		Camera cam2 = new GameObject("cam2", typeof(Camera)).GetComponent<Camera>();
		cam2.enabled = false;
		GameObject cf = new GameObject("CF", typeof(TouchController));
		GameObject lioness = new GameObject("Lioness", typeof(Animation), typeof(WaypointMover));
		GameObject cub = new GameObject("Cub", typeof(Animation), typeof(WaypointMover));
		GameObject intro = new GameObject("Intro");
		// Starting inactive keeps Intro's CameraShift from running, since the engine calls no
		// script whose object is inactive.
		intro.SetActive(false);
		CameraShift shift = intro.AddComponent<CameraShift>();
		shift.CF = cf;
		shift.Lioness = lioness;
		shift.Cub = cub;
		shift.cam1 = cam1;
		shift.cam2 = cam2;
		shift.timer = 3;
		IntroCameraShift introShift = new GameObject("IntroCameraShift").AddComponent<IntroCameraShift>();
		introShift.Intro = intro;
		introShift.cam1 = cam1;
		introShift.cam2 = cam2;
		introShift.timer = 1;

		// the hunt
		GameObject blood = new GameObject("Blood");
		blood.SetActive(false);
		// GetComponents returns the two AudioSources in the order added, and the check after each
		// trigger looks at the second.
		GameObject player = new GameObject("Lion", typeof(AudioSource), typeof(AudioSource), typeof(OldDeath));
		OldDeath hunter = player.GetComponent<OldDeath>();
		hunter.blood = blood;
		hunter.count = 2;
		hunter.bossLevel = "BossLevel";
		string[] names = args.Length > 0 ? args : new[] { "ZEBRA", "BOAR" };
		Queue<GameObject> prey = new Queue<GameObject>(names.Select(name =>
		{
			GameObject animal = new GameObject(name, typeof(Animation), typeof(WaypointMover), typeof(CapsuleCollider));
			new GameObject("EnemyAround").transform.parent = animal.transform;
			return animal;
		}));
		GameObject hunted = null;

		// The run lasts 10 s plus 3 s per prey at 60 frames a second, so two prey give 60 × 16 =
		// 960 frames; it stops early once a level other than the first is loaded.
		for (int frame = 0; frame < 60 * (10 + 3 * names.Length) && Application.loadedLevel == 0; frame++)
		{
			Engine.Frame(1 / 60f);
			Show("player camera", cam1.activeSelf ? "on" : "off");
			Show("intro camera", cam2.enabled ? "on" : "off");
			Show("touch control", cf.GetComponent<TouchController>().enabled ? "on" : "off");
			// intro == null goes through the engine's overloaded ==, so it turns true once Intro
			// has been destroyed.
			Show("intro", intro == null ? "gone" : intro.activeSelf ? "shown" : "hidden");
			Show("Lioness", Playing(lioness));
			Show("Cub", Playing(cub));
			Show("time scale", Time.timeScale.ToString());

			// is not null skips the overloaded ==, so a destroyed animal is still inspected; a
			// disabled collider is what marks the kill.
			if (hunted is not null && !hunted.GetComponent<CapsuleCollider>().enabled)
			{
				Console.WriteLine(hunted.name + " killed, playing " + Playing(hunted) + (hunted == null ? ", removed" : "") + ": score " + PlayerPrefs.GetInt("score", 0)
					+ ", high score " + PlayerPrefs.GetInt("highscore", 0));
				hunted = null;
			}
			// A new prey is sent in only once the intro is gone and no earlier prey is still being
			// hunted.
			if (hunted is null && intro == null && prey.Count > 0)
			{
				hunted = prey.Dequeue();
				Console.WriteLine(hunted.name + " walks into the hunter's trigger");
				hunter.OnTriggerEnter(hunted.GetComponent<CapsuleCollider>());
				// A silent second AudioSource is read as the hunter ignoring this animal; clearing
				// hunted lets the next prey in on the next frame.
				if (!hunter.GetComponents<AudioSource>()[1].isPlaying)
				{
					Console.WriteLine("OldDeath does not hunt " + hunted.name + ": nothing changes");
					hunted = null;
				}
			}
		}
		Console.WriteLine("loaded level: " + Application.loadedLevelName);
	}

	static string Playing(GameObject animal)
	{
		// FirstOrDefault gives null when none of the three names is playing, and ?? turns that
		// into nothing.
		return new[] { "idle", "run", "death" }.FirstOrDefault(animal.GetComponent<Animation>().IsPlaying) ?? "nothing";
	}

	static void Show(string what, string state)
	{
		if (seen.TryGetValue(what, out string old) && old == state)
			return;
		seen[what] = state;
		Console.WriteLine(what + ": " + state);
	}
}
