/*
 * Switches from gameplay to one of three cut objects when "velociraptor", "velociraptor1" or
 * "velociraptor2" enters the trigger. It destroys that object and lowers a static count, which it
 * copies to the saved "count" preference. Each frame, Escape loads "LevelScene", and falling to y
 * at or below 0 reloads the current level.
 */
using System;
using UnityEngine;

[System.Serializable]
public class DeathScript1 : MonoBehaviour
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
		// Awake runs on every load, so a reload after a fall starts the count at 3 again.
		count = 3;
		PlayerPrefs.SetInt("count", 3);
	}

	public void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name.Equals("velociraptor"))
		{
			Destroy(col.gameObject);
			// For example, from 3 the first matched hit leaves 2 in both the field and the
			// preference.
			count --;
			PlayerPrefs.SetInt("count", count);

			game.SetActive(false);
			cut1.SetActive(true);
		}else if(col.gameObject.name.Equals("velociraptor1"))
		{
			Destroy(col.gameObject);
			count --;
			PlayerPrefs.SetInt("count", count);
			game.SetActive(false);
			cut2.SetActive(true);
		}else if(col.gameObject.name.Equals("velociraptor2"))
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
