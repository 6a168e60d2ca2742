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
}
