/*
 * Shows the game-over object when "rat" or "snake" enters this trigger.
 */
using System;
using UnityEngine;

[System.Serializable]
public class EnemyCatchEgg : MonoBehaviour
{
	public GameObject GameOver;

	public void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name.Equals("rat")
			|| col.gameObject.name.Equals("snake"))
			GameOver.SetActive(true);
	}
}
