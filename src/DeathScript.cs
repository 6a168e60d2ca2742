/*
 * Counts down whenever "rat", "snake" or "CHICKEN1" enters the trigger, and destroys that object.
 */
using UnityEngine;

[System.Serializable]
public class DeathScript : MonoBehaviour
{
	public int count;
	public GameObject game;
	public GameObject cut1;
	public GameObject cut2;
	public GameObject cut3;



	public void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name.Equals("rat")
			|| col.gameObject.name.Equals("snake")
			|| col.gameObject.name.Equals("CHICKEN1"))
		{
			Destroy(col.gameObject);
			count --;

			// Starting from 3, the first hit leaves 2, which hides the game and shows cut1. Counts
			// above 2 or below 0 show nothing.
			if(count == 2)
			{
				game.SetActive(false);
				cut1.SetActive(true);
			}
			else if(count == 1)
			{
				game.SetActive(false);
				cut2.SetActive(true);
			}
			else if(count == 0)
			{
				game.SetActive(false);
				cut3.SetActive(true);
			}
		}
	}
}
