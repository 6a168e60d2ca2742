using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
	// Runs frames of 1/60 s for the given seconds.
	public static void Seconds(float seconds)
	{
		for (int frame = 0; frame < seconds * 60; frame++)
			Engine.Frame(1 / 60f);
	}

	// An animal of the scenes, with its EnemyAround child.
	public static GameObject Animal(string name)
	{
		GameObject animal = new GameObject(name, typeof(Animation), typeof(WaypointMover), typeof(CapsuleCollider));
		new GameObject("EnemyAround").transform.parent = animal.transform;
		return animal;
	}

	// The collider of an object of that name, as the engine hands it to a trigger.
	public static Collider Touching(string name)
	{
		return new GameObject(name, typeof(CapsuleCollider)).GetComponent<CapsuleCollider>();
	}

	public static GameObject Hidden(string name)
	{
		GameObject hidden = new GameObject(name);
		hidden.SetActive(false);
		return hidden;
	}

	// Gives the script its game and the hidden cutscenes cut1 to cutN, as the scene does.
	public static GameObject[] Cutscenes(MonoBehaviour script, int n)
	{
		GameObject[] scenes = new GameObject[n + 1];
		for (int i = 0; i <= n; i++)
		{
			scenes[i] = i == 0 ? new GameObject("game") : Hidden("cut" + i);
			script.GetType().GetField(i == 0 ? "game" : "cut" + i).SetValue(script, scenes[i]);
		}
		return scenes;
	}

	// The game is hidden and just the given cutscenes show.
	public static void Shown(GameObject[] scenes, params int[] shown)
	{
		Assert.False(scenes[0].activeSelf);
		for (int i = 1; i < scenes.Length; i++)
			Assert.Equal(shown.Contains(i), scenes[i].activeSelf);
	}
}
