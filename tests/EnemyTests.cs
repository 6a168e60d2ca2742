using UnityEngine;
using Xunit;

public class EnemyTests
{
	static Collider Touching(string name)
	{
		return new GameObject(name, typeof(CapsuleCollider)).GetComponent<CapsuleCollider>();
	}

	[Fact]
	public void EnemyAroundRunsFromTheDuckThenEatsAndAnswersAgain()
	{
		Engine.Levels("Level01");
		GameObject enemy = Play.Animal("PIG");
		EnemyAroundScript around = new GameObject("Around", typeof(AudioSource), typeof(EnemyAroundScript)).GetComponent<EnemyAroundScript>();
		around.enemy = enemy;
		Collider duck = Touching("Duck");
		Play.Seconds(0.02f);
		Assert.True(enemy.GetComponent<Animation>().IsPlaying("idleEat"));
		Assert.False(enemy.GetComponent<WaypointMover>().enabled);

		enemy.GetComponent<CapsuleCollider>().enabled = false;
		around.OnTriggerEnter(duck);
		Assert.True(around.GetComponent<AudioSource>().isPlaying);
		Play.Seconds(0.5f);
		Assert.True(enemy.GetComponent<Animation>().IsPlaying("run"));
		Assert.True(enemy.GetComponent<WaypointMover>().enabled);

		Play.Seconds(1.6f);
		Assert.True(enemy.GetComponent<Animation>().IsPlaying("idleEat"));
		Assert.True(enemy.GetComponent<CapsuleCollider>().enabled);
		Assert.False(enemy.GetComponent<WaypointMover>().enabled);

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
		Collider duckf = Touching("duckf");
		Play.Seconds(0.02f);

		pig.GetComponent<CapsuleCollider>().enabled = false;
		escape.OnTriggerStay(duckf);
		Assert.True(escape.GetComponent<AudioSource>().isPlaying);
		Play.Seconds(3.9f);
		Assert.True(pig.GetComponent<Animation>().IsPlaying("run"));
		Assert.True(pig.GetComponent<WaypointMover>().enabled);
		Play.Seconds(3.2f);
		Assert.True(pig.GetComponent<Animation>().IsPlaying("idleEat"));
		Assert.False(pig.GetComponent<WaypointMover>().enabled);
		Assert.True(pig.GetComponent<CapsuleCollider>().enabled);

		for (int visit = 0; visit < 4; visit++)
		{
			escape.OnTriggerStay(duckf);
			Play.Seconds(3);
		}
		Assert.False(gameOver.activeSelf);
		Play.Seconds(6.5f);
		Assert.False(gameOver.activeSelf);
		Play.Seconds(0.7f);
		Assert.True(gameOver.activeSelf);
		Assert.True(pig.GetComponent<Animation>().IsPlaying("angry1"));
	}
}
