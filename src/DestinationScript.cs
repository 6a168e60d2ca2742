using System;
using UnityEngine;

[System.Serializable]
public class DestinationScript : MonoBehaviour
{
	private GameObject target;
	public GameObject killer;
	
	/// <summary>
	/// This field is static, so every instance shares it. Start sets it back to false on each load.
	/// </summary>
	[System.NonSerialized]
	public static bool endGame = false;

	// Use this for initialization
	public void Start ()
	{
		// Uses the first object tagged Enemy found at start. killer stays hidden until the end.
		target = GameObject.FindGameObjectWithTag("Enemy");
		killer.SetActive(false);
		endGame = false;
	}

	public void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name.Equals("EnemyAround"))
			endGame = true;
	}
	// Update is called once per frame
	public void Update ()
	{
		if(endGame)
		{
			Quaternion rot = target.gameObject.transform.rotation;
			// This writes 180 into the quaternion's y component, not into an Euler angle.
			rot.y = 180;
			target.gameObject.transform.rotation = rot;
			

			// Runs every frame while endGame is true. The enemy hides its EnemyAround child, stops
			// its waypoints and attacks, and killer appears.
			Transform[] children = target.gameObject.GetComponentsInChildren<Transform>();

			for (int i = 0; i < children.Length; i++)
			{
				if (children[i].name.Equals("EnemyAround"))
				{
					children[i].gameObject.SetActive(false);
				}
			}

			target.gameObject.GetComponent<WaypointMover>().enabled = false;
			target.transform.GetComponent<Animation>().Play("attack");
			killer.SetActive(true);
		}
	}
}
