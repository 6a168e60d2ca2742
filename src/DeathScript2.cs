/*
 * Swaps gameplay for one of three cut objects when "ankylosaurus", "spinosaurus" or
 * "ankylosaurus2" enters the trigger. It destroys that object and decrements a static count, which
 * it mirrors into the saved "count" preference. Every frame, Escape loads "LevelScene", and y at
 * or below 0 reloads this level.
 */
using System;
using UnityEngine;

[System.Serializable]
public class DeathScript2 : MonoBehaviour
{
	public GameObject game;
	public GameObject cut1;
	public GameObject cut2;
	public GameObject cut3;

	/// <summary>
	/// This field is static, so every instance shares it. Awake resets it and the saved "count" to 3.
	/// </summary>
	[System.NonSerialized]
	public static int count = 3;

	public void Awake()
	{
		// Because Awake runs on each load, the count is back at 3 after the fall-reload in Update.
		count = 3;
		PlayerPrefs.SetInt("count", 3);
	}


	public void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name.Equals("ankylosaurus"))
		{
			Destroy(col.gameObject);
			// From 3, one matched hit stores 2, a second stores 1.
			count --;
			PlayerPrefs.SetInt("count", count);
			game.SetActive(false);
			cut1.SetActive(true);
		}else if(col.gameObject.name.Equals("spinosaurus"))
		{
			Destroy(col.gameObject);
			count --;
			PlayerPrefs.SetInt("count", count);
			game.SetActive(false);
			cut2.SetActive(true);
		}else if(col.gameObject.name.Equals("ankylosaurus2"))
		{
			Destroy(col.gameObject);
			count --;
			PlayerPrefs.SetInt("count", count);
			game.SetActive(false);
			cut3.SetActive(true);
		}
	}

	public void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("LevelScene");
		}

		float yValue = this.transform.position.y;
		if (yValue <= 0 )
			Application.LoadLevel(Application.loadedLevel);
	}
}
