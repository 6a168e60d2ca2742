/*
 * Sends the enemy running along its waypoints for 4 to 7 seconds while "duckf" stays in this
 * trigger, then sets it back to idle. In "Level01" a second timer counts up every frame, and that
 * trigger sets it back to 0. Once it passes 10 seconds, game over shows and the enemy plays
 * "angry1".
 */
using System;
using UnityEngine;

[System.Serializable]
public class EnemyEscape : MonoBehaviour
{
	public GameObject enemy;
	public GameObject chickenF;
	public bool move = false;
	float count;
	float counter = 0;
	float countermax;

	public GameObject GameOVer;

	public void Start()
	{
		enemy.transform.GetComponent<Animation>().Play("idleEat");
		enemy.gameObject.GetComponent<WaypointMover>().enabled = false;
	}

	/// <summary>
	/// OnTriggerStay fires every physics step, so countermax is redrawn the whole time the player
	/// stays inside.
	/// </summary>
	public void OnTriggerStay(Collider col)
	{
		// when player is inside the pig's area the pig runs off
		if(col.gameObject.name.Equals("duckf"))
		{
			if(!this.GetComponent<AudioSource>().isPlaying)
				this.GetComponent<AudioSource>().Play();

			// The int Random.Range excludes 8, so the run lasts 4, 5, 6 or 7 seconds.
			countermax = UnityEngine.Random.Range(4, 8);
			move = true;

			// reset the count only in level 1
			if(Application.loadedLevelName.Equals("Level01"))
				count = 0;
		}

	}
	
	public void Update()
	{

		if(count > 10)
		{
			GameOVer.SetActive(true);
			enemy.GetComponent<Animation>().Play("angry1");
		}

		
		if (move == true)
		{
			counter += Time.deltaTime;

			enemy.transform.GetComponent<Animation>().Play("run");
			enemy.gameObject.GetComponent<WaypointMover>().enabled = true;
			
			if (counter > countermax)
			{
				counter = 0;
				move = false;

				enemy.gameObject.GetComponent<WaypointMover>().enabled = false;
				enemy.gameObject.GetComponent<CapsuleCollider>().enabled = true;
				enemy.transform.GetComponent<Animation>().Play("idleEat");

			}
		}

		if(Application.loadedLevelName.Equals("Level01"))
			count += 1* Time.deltaTime ;
	}
}
