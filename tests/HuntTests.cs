/*
 * Checks OldDeath, the savanna hunter. Hunter builds it with two AudioSources, a blood object, a
 * kill count of 2 and the boss level's name, and the tests trigger it directly and then run
 * frames. The first test follows two kills through the slow motion, the score and high score in
 * PlayerPrefs and the move to the boss level; the second shows a fall reloading the current level.
 */
using UnityEngine;
using Xunit;

public class HuntTests
{
	static OldDeath Hunter()
	{
		OldDeath hunter = new GameObject("Lion", typeof(AudioSource), typeof(AudioSource), typeof(OldDeath)).GetComponent<OldDeath>();
		hunter.blood = new GameObject("Blood");
		hunter.count = 2;
		hunter.bossLevel = "BossLevel";
		return hunter;
	}

	[Fact]
	public void KillsScoreAndTheLastBringsTheBossLevel()
	{
		Engine.Levels("Savanna", "BossLevel");
		PlayerPrefs.SetInt("score", 0);
		PlayerPrefs.SetInt("highscore", 150);
		GameObject cam = new GameObject("cam", typeof(Camera), typeof(AudioSource));
		cam.tag = "MainCamera";
		AudioSource music = cam.GetComponent<AudioSource>();
		music.Play();
		OldDeath hunter = Hunter();
		GameObject zebra = Play.Animal("ZEBRA");
		GameObject tiger = Play.Animal("male_tiger_low");
		Play.Seconds(0.1f);

		// An animal named CAT is not hunted, so the camera's music keeps playing.
		hunter.OnTriggerEnter(new GameObject("CAT", typeof(CapsuleCollider)).GetComponent<CapsuleCollider>());
		Assert.True(music.isPlaying);

		hunter.OnTriggerEnter(zebra.GetComponent<CapsuleCollider>());
		Assert.False(music.isPlaying);
		Play.Seconds(0.1f);
		Assert.Equal(0.3f, Time.timeScale);
		Assert.True(ThirdPersonController.key);
		Play.Seconds(2);
		Assert.True(music.isPlaying);
		Assert.Equal(1, Time.timeScale);
		Assert.True(zebra.GetComponent<Animation>().IsPlaying("death"));
		Assert.False(zebra.GetComponent<CapsuleCollider>().enabled);
		Assert.False(zebra.GetComponent<WaypointMover>().enabled);
		// Only the zebra's own Transform is left: its EnemyAround child is gone, though the zebra
		// itself survives.
		Assert.Single(zebra.GetComponentsInChildren<Transform>());
		Assert.True(zebra != null);
		Assert.Equal(100, PlayerPrefs.GetInt("score", 0));
		Assert.Equal(150, PlayerPrefs.GetInt("highscore", 0));

		hunter.OnTriggerEnter(tiger.GetComponent<CapsuleCollider>());
		Play.Seconds(2);
		Assert.True(tiger == null);
		Assert.Equal(200, PlayerPrefs.GetInt("score", 0));
		// 200 beats the stored 150, so the high score follows the score, which 100 did not.
		Assert.Equal(200, PlayerPrefs.GetInt("highscore", 0));
		Play.Seconds(4);
		Assert.Equal("Savanna", Application.loadedLevelName);
		Play.Seconds(1);
		// The boss level loads between 4 s and 5 s after the last kill's 2 s of frames, and
		// loading it destroys the hunter.
		Assert.Equal("BossLevel", Application.loadedLevelName);
		Assert.True(hunter == null);
	}

	[Fact]
	public void FallReloadsTheLevel()
	{
		Engine.Levels("Savanna", "BossLevel");
		Application.LoadLevel(1);
		OldDeath hunter = Hunter();
		hunter.transform.localPosition = new Vector3(0, -49, 0);
		Play.Seconds(0.1f);
		Assert.True(hunter != null);

		// -49 stays above the fall depth, and -50 reaches it.
		hunter.transform.localPosition = new Vector3(0, -50, 0);
		Play.Seconds(0.02f);
		Assert.True(hunter == null);
		Assert.Equal("BossLevel", Application.loadedLevelName);
	}
}
