/*
 * Checks the scripts of the animals and of the places they guard, each on a scene built by hand
 * from the Play helpers. Triggers are called directly, and Play.Seconds runs the frames in which
 * the scripts react. Most assertions therefore bracket a moment between two runs of frames: a flee
 * under way within half a second, a return to eating some seconds later, or a game over that
 * appears only after a set time. Game-over screens start hidden, and the tests check which of them
 * becomes active.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class EnemyTests
{
	[Fact]
	public void EnemyAroundRunsFromTheDuckThenEatsAndAnswersAgain()
	{
		Engine.Levels("Level01");
		GameObject enemy = Play.Animal("PIG");
		EnemyAroundScript around = new GameObject("Around", typeof(AudioSource), typeof(EnemyAroundScript)).GetComponent<EnemyAroundScript>();
		around.enemy = enemy;
		Collider duck = Play.Touching("Duck");
		// After the first frames the animal eats in place with its waypoint mover off.
		Play.Seconds(0.02f);
		Assert.True(enemy.GetComponent<Animation>().IsPlaying("idleEat"));
		Assert.False(enemy.GetComponent<WaypointMover>().enabled);

		// Switched off beforehand so a later check can show the script turning the collider back
		// on when the flee ends.
		enemy.GetComponent<CapsuleCollider>().enabled = false;
		around.OnTriggerEnter(duck);
		Assert.True(around.GetComponent<AudioSource>().isPlaying);
		Play.Seconds(0.5f);
		Assert.True(enemy.GetComponent<Animation>().IsPlaying("run"));
		Assert.True(enemy.GetComponent<WaypointMover>().enabled);

		// 2.1 s after the trigger the flee is over: idleEat again, collider on, mover off.
		Play.Seconds(1.6f);
		Assert.True(enemy.GetComponent<Animation>().IsPlaying("idleEat"));
		Assert.True(enemy.GetComponent<CapsuleCollider>().enabled);
		Assert.False(enemy.GetComponent<WaypointMover>().enabled);

		// A second touch starts a new flee, so the script answers more than once.
		around.OnTriggerEnter(duck);
		Play.Seconds(0.1f);
		Assert.True(enemy.GetComponent<Animation>().IsPlaying("run"));
	}

	[Fact]
	public void EnemyEscapeRunsFromDuckfAndEndsTheGameWhenTheDuckStaysAway()
	{
		Engine.Levels("Level01");
		GameObject pig = Play.Animal("PIG");
		GameObject gameOver = new GameObject("GameOver");
		gameOver.SetActive(false);
		EnemyEscape escape = new GameObject("Area", typeof(AudioSource), typeof(EnemyEscape)).GetComponent<EnemyEscape>();
		escape.enemy = pig;
		escape.GameOVer = gameOver;
		Collider duckf = Play.Touching("duckf");
		Play.Seconds(0.02f);

		pig.GetComponent<CapsuleCollider>().enabled = false;
		escape.OnTriggerStay(duckf);
		Assert.True(escape.GetComponent<AudioSource>().isPlaying);
		// 3.9 s after the touch the pig is still fleeing; 3.2 s later (7.1 s in all) it has gone
		// back to eating.
		Play.Seconds(3.9f);
		Assert.True(pig.GetComponent<Animation>().IsPlaying("run"));
		Assert.True(pig.GetComponent<WaypointMover>().enabled);
		Play.Seconds(3.2f);
		Assert.True(pig.GetComponent<Animation>().IsPlaying("idleEat"));
		Assert.False(pig.GetComponent<WaypointMover>().enabled);
		Assert.True(pig.GetComponent<CapsuleCollider>().enabled);

		// Four more visits 3 s apart, so 12 s of frames pass.
		for (int visit = 0; visit < 4; visit++)
		{
			escape.OnTriggerStay(duckf);
			Play.Seconds(3);
		}
		Assert.False(gameOver.activeSelf);
		// The game-over screen appears between 6.5 s and 7.2 s after the last visit's frames, with
		// the pig playing angry1.
		Play.Seconds(6.5f);
		Assert.False(gameOver.activeSelf);
		Play.Seconds(0.7f);
		Assert.True(gameOver.activeSelf);
		Assert.True(pig.GetComponent<Animation>().IsPlaying("angry1"));
	}

	[Fact]
	public void ChickEscapeIsCaughtByThePigOrWinsAtTheCapsule()
	{
		Engine.Levels("Level01");
		ChickEscape chick = new GameObject("Chick", typeof(Animation), typeof(ThirdPersonController), typeof(ChickEscape)).GetComponent<ChickEscape>();
		chick.GameOver = Play.Hidden("GameOver");
		chick.GameFinish = Play.Hidden("GameFinish");
		ThirdPersonController control = chick.GetComponent<ThirdPersonController>();
		GameObject pig = Play.Animal("PIG");

		chick.OnTriggerEnter(pig.GetComponent<CapsuleCollider>());
		Assert.False(control.enabled);
		Assert.True(chick.GetComponent<Animation>().IsPlaying("death"));
		Assert.True(pig.GetComponent<Animation>().IsPlaying("getHit"));
		Assert.False(pig.GetComponent<CapsuleCollider>().enabled);
		Assert.False(pig.GetComponent<WaypointMover>().enabled);
		Assert.True(chick.GameOver.activeSelf);
		Assert.False(chick.GameFinish.activeSelf);

		// Control is turned back on so the Capsule case shows the script switching it off again.
		control.enabled = true;
		chick.OnTriggerEnter(Play.Touching("Capsule"));
		Assert.False(control.enabled);
		Assert.True(chick.GetComponent<Animation>().IsPlaying("idleEat"));
		Assert.True(chick.GameFinish.activeSelf);
	}

	[Fact]
	public void DestinationEndsTheGameWhenTheEnemyArrives()
	{
		Engine.Levels("Level01");
		// endGame is static and keeps its value from earlier tests, so it is reset first.
		DestinationScript.endGame = false;
		GameObject enemy = Play.Animal("PIG");
		enemy.tag = "Enemy";
		// Index 1 is the EnemyAround child, because GetComponentsInChildren lists the object's own
		// Transform before its children's.
		GameObject around = enemy.GetComponentsInChildren<Transform>()[1].gameObject;
		around.AddComponent<CapsuleCollider>();
		DestinationScript destination = new GameObject("Nest", typeof(DestinationScript)).GetComponent<DestinationScript>();
		destination.killer = new GameObject("Killer");
		Play.Seconds(0.02f);
		Assert.False(destination.killer.activeSelf);

		destination.OnTriggerEnter(Play.Touching("Duck"));
		Play.Seconds(0.02f);
		Assert.False(destination.killer.activeSelf);

		destination.OnTriggerEnter(around.GetComponent<CapsuleCollider>());
		Play.Seconds(0.02f);
		Assert.False(around.activeSelf);
		Assert.False(enemy.GetComponent<WaypointMover>().enabled);
		Assert.True(enemy.GetComponent<Animation>().IsPlaying("attack"));
		Assert.True(destination.killer.activeSelf);

		// After a reload, a new scene whose Enemy-tagged animal has not arrived keeps the killer
		// hidden.
		Application.LoadLevel(0);
		Play.Animal("PIG").tag = "Enemy";
		destination = new GameObject("Nest", typeof(DestinationScript)).GetComponent<DestinationScript>();
		destination.killer = new GameObject("Killer");
		Play.Seconds(0.02f);
		Assert.False(destination.killer.activeSelf);
	}

	[Fact]
	public void EnemyCatchEggEndsTheGameForRatsAndSnakes()
	{
		Engine.Levels("Level01");
		EnemyCatchEgg egg = new GameObject("Egg", typeof(EnemyCatchEgg)).GetComponent<EnemyCatchEgg>();
		foreach (string name in new[] { "cat", "rat", "snake" })
		{
			// A fresh hidden GameOver for each name, so one name's result cannot carry into the
			// next.
			egg.GameOver = Play.Hidden("GameOver");
			egg.OnTriggerEnter(Play.Touching(name));
			Assert.Equal(name != "cat", egg.GameOver.activeSelf);
		}
	}

	[Fact]
	public void ActiveScriptLogsGameOverOnceTheTargetIsGone()
	{
		Engine.Levels("Level01");
		GameObject target = new GameObject("Egg");
		new GameObject("Watch", typeof(ActiveScript)).GetComponent<ActiveScript>().target = target;
		StringWriter log = new StringWriter();
		TextWriter error = Console.Error;
		// Debug.Log writes to standard error in the stub, so the log is captured there and
		// restored in finally for the tests that follow.
		Console.SetError(log);
		try
		{
			Play.Seconds(0.05f);
			Assert.Equal("", log.ToString());
			UnityEngine.Object.Destroy(target);
			Play.Seconds(0.01f);
			Assert.Equal("Game OVer", log.ToString().Trim());
		}
		finally
		{
			Console.SetError(error);
		}
	}
}
