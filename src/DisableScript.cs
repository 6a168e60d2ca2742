/*
 * Renames each entering "CHICKEN1" to "DeadChicken" so it can't match again, then decrements
 * count. At 2, 1 or 0 it hides the game and shows cut1, cut2 or cut3.
 */
using UnityEngine;

[System.Serializable]
public class DisableScript : MonoBehaviour
{
	public int count;
	public GameObject game;
	public GameObject cut1;
	public GameObject cut2;
	public GameObject cut3;


	public void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name.Equals("CHICKEN1"))
		{
			col.gameObject.name = "DeadChicken";
			count --;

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
