/*
 * Checks the scripts that fire when a hunter touches prey. Each test builds the hunter by hand,
 * gives it the game and one hidden cutscene per catch through Play.Cutscenes, and hands it
 * colliders made by Play.Touching. The assertions cover which prey is destroyed or hidden, which
 * cutscenes show and what is counted. Calls go straight to OnTriggerEnter, since the engine stub
 * has no physics, and Play.Seconds runs frames wherever a script's Update has to react.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class CatchTests
{
	[Fact]
	public void DeathScriptDestroysEachPreyAndShowsTheCutscenesInTurn()
	{
		Engine.Levels("Level01");
		DeathScript death = new GameObject("Hunter", typeof(DeathScript)).GetComponent<DeathScript>();
		death.count = 3;
		GameObject[] scenes = Play.Cutscenes(death, 3);

		Collider cat = Play.Touching("cat");
		// A cat is not prey: it survives, the count stays 3 and the game stays shown.
		death.OnTriggerEnter(cat);
		Assert.True(cat != null);
		Assert.Equal(3, death.count);
		Assert.True(scenes[0].activeSelf);

		string[] prey = { "rat", "snake", "CHICKEN1" };
		for (int i = 0; i < prey.Length; i++)
		{
			Collider caught = Play.Touching(prey[i]);
			death.OnTriggerEnter(caught);
			Assert.True(caught == null);
			// After the catch at index i, cutscenes 1 to i + 1 show; after the snake (i = 1), that
			// is cut1 and cut2.
			Play.Shown(scenes, Enumerable.Range(1, i + 1).ToArray());
		}
	}

	[Theory]
	[InlineData(typeof(DeathScript1), "velociraptor", "velociraptor1", "velociraptor2")]
	[InlineData(typeof(DeathScript2), "ankylosaurus", "spinosaurus", "ankylosaurus2")]
	[InlineData(typeof(DeathScript3), "carnotaurus", "stegosaurus1", "ankylosaurus2")]
	[InlineData(typeof(DeathScript4), "ankylosaurus", "spinosaurus1", "carnotaurus2")]
	public void EachDinosaurBringsItsOwnCutsceneAndEscapeOrAFallLeaves(Type type, params string[] dinosaurs)
	{
		Engine.Levels("LevelScene", "Dinosaurs");
		Application.LoadLevel(1);
		// count is static on these types (GetField with a null target), so it is reset before each
		// case.
		type.GetField("count").SetValue(null, 3);
		PlayerPrefs.SetInt("count", 0);
		GameObject player = new GameObject("Player", type);
		player.transform.position = new Vector3(0, 5, 0);
		// dynamic resolves OnTriggerEnter at run time on whichever of the four types is under
		// test.
		dynamic script = player.GetComponent(type);
		GameObject[] scenes = Play.Cutscenes(script, 3);
		Play.Seconds(0.02f);
		Assert.Equal(3, PlayerPrefs.GetInt("count", 0));

		// Dinosaurs go from last to first, so after dinosaurs[i] the saved count is i and
		// cutscenes i + 1 to 3 show: i = 2 leaves count 2 and cut3 alone.
		for (int i = 2; i >= 0; i--)
		{
			Collider caught = Play.Touching(dinosaurs[i]);
			script.OnTriggerEnter(caught);
			Assert.True(caught == null);
			Assert.Equal(i, PlayerPrefs.GetInt("count", 0));
			Play.Shown(scenes, Enumerable.Range(i + 1, 3 - i).ToArray());
		}

		// Dropping to y = 0 gets the player destroyed, with Dinosaurs still the loaded level.
		player.transform.position = new Vector3(0, 0, 0);
		Play.Seconds(0.01f);
		Assert.True(player == null);
		Assert.Equal("Dinosaurs", Application.loadedLevelName);

		player = new GameObject("Player", type);
		player.transform.position = new Vector3(0, 5, 0);
		Play.Seconds(0.01f);
		Assert.Equal("Dinosaurs", Application.loadedLevelName);
		// Escape is down only for the next frame, and that is enough to go back to LevelScene,
		// level 0.
		Engine.Press(KeyCode.Escape);
		Play.Seconds(0.01f);
		Assert.Equal("LevelScene", Application.loadedLevelName);
	}

	[Fact]
	public void DisableScriptCountsEachChickenOnce()
	{
		Engine.Levels("Level01");
		DisableScript disable = new GameObject("Fox", typeof(DisableScript)).GetComponent<DisableScript>();
		disable.count = 3;
		GameObject[] scenes = Play.Cutscenes(disable, 3);

		Collider chicken = Play.Touching("CHICKEN1");
		disable.OnTriggerEnter(chicken);
		// The catch renames the chicken DeadChicken, so touching it again counts nothing: the
		// count goes from 3 to 2 once and only cut1 shows.
		Assert.Equal("DeadChicken", chicken.name);
		disable.OnTriggerEnter(chicken);
		Assert.Equal(2, disable.count);
		Play.Shown(scenes, 1);

		disable.OnTriggerEnter(Play.Touching("CHICKEN1"));
		Play.Shown(scenes, 1, 2);
	}

	[Fact]
	public void PickingHitsTreesUnlessTheGameIsOverAndEndsWithTheLastEnemy()
	{
		Engine.Levels("Level01");
		GameObject enemy = new GameObject("Worm");
		enemy.tag = "Enemy";
		Picking picking = new GameObject("Bird", typeof(Animation), typeof(Picking)).GetComponent<Picking>();
		picking.cut = Play.Hidden("cut");
		picking.game = new GameObject("game");
		picking.gameOver = new GameObject("GameOver");
		Collider tree = Play.Touching("Tree9");

		// While GameOver is active, the tree is left alone and no getHit plays.
		picking.OnTriggerEnter(tree);
		Assert.True(tree.gameObject.activeSelf);
		Assert.False(picking.GetComponent<Animation>().IsPlaying("getHit"));

		picking.gameOver.SetActive(false);
		picking.OnTriggerEnter(tree);
		Assert.False(tree.gameObject.activeSelf);
		Assert.True(picking.GetComponent<Animation>().IsPlaying("getHit"));

		Play.Seconds(0.05f);
		Assert.False(picking.cut.activeSelf);
		// Destroying the only object tagged Enemy makes the cut show and the game hide within a
		// frame.
		UnityEngine.Object.Destroy(enemy);
		Play.Seconds(0.01f);
		Assert.True(picking.cut.activeSelf);
		Assert.False(picking.game.activeSelf);
	}

	[Fact]
	public void Picking1EatsAndShowsTheCutscenesInTurn()
	{
		Engine.Levels("Level01");
		Picking1 picking = new GameObject("Bird", typeof(Animation), typeof(Picking1)).GetComponent<Picking1>();
		picking.count = 10;
		GameObject[] scenes = Play.Cutscenes(picking, 10);

		string[] food = { "spider", "worm", "snail", "Tree9" };
		for (int i = 0; i < food.Length; i++)
		{
			Collider eaten = Play.Touching(food[i]);
			picking.OnTriggerEnter(eaten);
			Assert.False(eaten.gameObject.activeSelf);
			Play.Shown(scenes, Enumerable.Range(1, i + 1).ToArray());
		}
		// Tree9 counts as food here too, so the four items bring in cut1 to cut4 and leave the
		// bird playing Eat.
		Assert.True(picking.GetComponent<Animation>().IsPlaying("Eat"));
	}
}
