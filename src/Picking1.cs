/*
 * Counts down collected items. An entering "spider", "worm", "snail" or "Tree9" plays an eat
 * animation, is hidden and lowers count. Each count from 9 down to 0 hides the game and shows one
 * of ten cut objects: cut1 at 9 through cut10 at 0.
 */
using UnityEngine;

[System.Serializable]
public class Picking1 : MonoBehaviour
{
	public int count;

	public GameObject cut1;
	public GameObject cut2;
	public GameObject cut3;
	public GameObject cut4;
	public GameObject cut5;
	public GameObject cut6;
	public GameObject cut7;
	public GameObject cut8;
	public GameObject cut9;
	public GameObject cut10;

	public GameObject game;


	public void Start()
	{
	}
	public void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name.Equals("spider")
			|| col.gameObject.name.Equals("worm")
			|| col.gameObject.name.Equals("snail")
			|| col.gameObject.name.Equals("Tree9"))
		{
			this.GetComponent<Animation>().Play("Eat");
			// Hiding the item disables its colliders, so it can't be counted twice while hidden.
			col.gameObject.SetActive(false);
			// Example: from 10, the first item leaves 9 and shows cut1. Counts above 9 or below 0
			// match no branch.
			count --;

			if(count == 9)
			{
				game.SetActive(false);
				cut1.SetActive(true);
			}
			else if(count == 8)
			{
				game.SetActive(false);
				cut2.SetActive(true);
			}
			else if(count == 7)
			{
				game.SetActive(false);
				cut3.SetActive(true);
			}
			else if(count == 6)
			{
				game.SetActive(false);
				cut4.SetActive(true);
			}
			else if(count == 5)
			{
				game.SetActive(false);
				cut5.SetActive(true);
			}
			else if(count == 4)
			{
				game.SetActive(false);
				cut6.SetActive(true);
			}
			else if(count == 3)
			{
				game.SetActive(false);
				cut7.SetActive(true);
			}
			else if(count == 2)
			{
				game.SetActive(false);
				cut8.SetActive(true);
			}
			else if(count == 1)
			{
				game.SetActive(false);
				cut9.SetActive(true);
			}
			else if(count == 0)
			{
				game.SetActive(false);
				cut10.SetActive(true);
			}
		}
	}

}
