/*
 * Ends the player's run when it touches something. Touching "PIG" disables the controller, plays
 * death, stops the pig and shows game over. Touching "Capsule" disables the controller, plays an
 * eating animation and shows the finish object.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ChickEscape : MonoBehaviour
{
	public GameObject GameFinish;
	public GameObject GameOver;
	
	
	public void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name.Equals("PIG"))
		{
			// when pig catch player
			// player die
			this.GetComponent<ThirdPersonController>().enabled = false;
			this.GetComponent<Animation>().Play("death");

			// pig attack player
			col.gameObject.GetComponent<Animation>().Play("getHit");
			col.GetComponent<CapsuleCollider>().enabled = false;
			col.GetComponent<WaypointMover>().enabled = false;

			// gameover
			if(GameOver.gameObject != null)
				GameOver.SetActive(true);
		}
		else if(col.gameObject.name.Equals("Capsule"))
		{
			// when player get to the end win
			this.GetComponent<ThirdPersonController>().enabled = false;
			this.GetComponent<Animation>().Play("idleEat");
			if(GameFinish.gameObject != null)
				GameFinish.SetActive(true);
		}
	}
}
