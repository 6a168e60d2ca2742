/*
 * Turns a trigger contact with a listed animal into a kill. It slows time and swaps music for an
 * attack sound. It then spawns blood, plays death, destroys the target and adds 100 to the saved
 * score. Each kill lowers count, and at zero or below bossLevel loads after a five-second delay. A
 * local y at or below -50 reloads the level.
 */
using System;
using System.Linq;
using UnityEngine;

[System.Serializable]
public class OldDeath : MonoBehaviour
{
	public GameObject blood;
	private GameObject target;
	public int count;
	float counter;
	float attackCounter;
	bool kill;
	bool attack;
	public string bossLevel;
	bool delay;
	public float leveldelay;
	AudioSource audio1;
	AudioSource audio2;

	public void Start()
	{
		target = null;
		// Expects at least two AudioSource components on this object: the first plays on the kill,
		// the second during the attack.
		AudioSource[] audios = GetComponents<AudioSource>();
		audio1 = audios[0];
		audio2 = audios[1];
	}

	public void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.name.Equals("ZEBRA")
			|| col.gameObject.name.Equals("HIPPOPOTAMUS")
			|| col.gameObject.name.Equals("ELEPHANT")
			|| col.gameObject.name.Equals("BEAR")
			|| col.gameObject.name.Equals("RHINOCEROS")
			|| col.gameObject.name.Equals("BOAR")
			|| col.gameObject.name.Equals("FOX")
			|| col.gameObject.name.Equals("STAG")
			|| col.gameObject.name.Equals("snake")
			|| col.gameObject.name.Equals("male_tiger_low"))
		{
			attack = true;
			// Only the most recent matching collider is kept, so a second contact during an attack
			// replaces the target.
			target = col.gameObject;
			Camera.main.GetComponent<AudioSource>().Pause();
			audio2.Play();
		}
	}


	public void Update()
	{
		if (attack)
		{
			// At time scale 0.3, deltaTime is scaled too, so the 0.5 threshold takes about 1.7
			// real seconds.
			Time.timeScale = 0.3f;
			ThirdPersonController.key = true;

			attackCounter += Time.deltaTime;
			if (attackCounter > 0.5f)
			{
				audio2.Stop();
				Camera.main.GetComponent<AudioSource>().Play();

				attack = false;
				kill = true;
				attackCounter = 0;
				ThirdPersonController.key = false;
			}
		}

		// This block runs once, in the frame after the attack ends, because kill is cleared
		// straight away.
		if (kill)
		{
			Time.timeScale = 1;
			kill = false;
			target.GetComponent<WaypointMover>().enabled = false;
			audio1.Play();
			target.gameObject.GetComponent<CapsuleCollider>().enabled = false;
			Instantiate(blood, target.transform.position, target.gameObject.transform.localRotation);
			Transform[] children = target.gameObject.GetComponentsInChildren<Transform>();

			for (int i = 0; i < children.Length; i++)
			{
				if (children[i].name.Equals("EnemyAround"))
				{
					children[i].gameObject.SetActive(false);
				}
			}


			// dead animation and destroy this game object
			target.transform.GetComponent<Animation>().Play("death");
			// The tiger is removed at once; other targets stay 7 seconds so their death animation
			// can play.
			if (target.gameObject.name.Equals("male_tiger_low"))
				Destroy(target.gameObject);
			else
				Destroy(target.gameObject, 7);
			
			// Example: a saved score of 300 becomes 400. A highscore of 350 is raised to 400,
			// while one of 500 stays.
			int score = PlayerPrefs.GetInt("score", 0);
			score += 100;
		
			int highscore = PlayerPrefs.GetInt("highscore", 0);
			if(score > highscore)
			{
				highscore = score;
				PlayerPrefs.SetInt("highscore", highscore);
			}
			
			PlayerPrefs.SetInt("score", score);

			count--;
			// when this count less or equal 0 boss will appear and have to kill him
			if (count <= 0)
				delay = true;
		}


		if (delay)
		{
			// Time is back at scale 1 here, so this waits about 5 real seconds, then resets the
			// timer before loading.
			leveldelay = leveldelay + Time.deltaTime * 1;
			if (leveldelay > 5)
			{
				delay = false;
				leveldelay = 0;
				// load boss levels after the delay time
				Application.LoadLevel(bossLevel);
			}
		}

		// when the player falls from the walkway the level restarts
		float yValue = this.transform.localPosition.y;
		Debug.Log(yValue);
		if (yValue <= -50)
			Application.LoadLevel(Application.loadedLevel);
	}



}
