/*
 * Each frame, shows the cut object and hides the game once no object tagged "Enemy" exists. Until
 * game over is active, touching "Tree9" plays a hit animation and hides it.
 */
using UnityEngine;

[System.Serializable]
public class Picking : MonoBehaviour
{
	public GameObject cut;
	public GameObject game;
	public GameObject gameOver;



	public void Update()
	{
		if(GameObject.FindGameObjectWithTag("Enemy") == null)
		{
			cut.SetActive(true);
			game.SetActive(false);
		}
	}


	public void OnTriggerEnter(Collider col)
	{
		if(gameOver.activeSelf == true)
			return;

		if(col.gameObject.name.Equals("Tree9"))
		{
			this.GetComponent<Animation>().Play("getHit");
			col.gameObject.SetActive(false);
		}
	}


}
