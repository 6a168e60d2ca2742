/*
 * Makes an idle enemy run along its waypoints for a short time when "Duck" enters this trigger,
 * and plays this object's audio unless it is already playing. Start puts the enemy in idle. Update
 * keeps it running until the timer passes the limit, then returns it to idle.
 */
using System;
using UnityEngine;

[System.Serializable]
public class EnemyAroundScript : MonoBehaviour
{
	public GameObject enemy;
	public bool move = false;
	float counter = 0;
	float countermax;
	
	public void Start()
	{
		enemy.transform.GetComponent<Animation>().Play("idleEat");
		enemy.gameObject.GetComponent<WaypointMover>().enabled = false;
	}
	
	public void OnTriggerEnter(Collider col)
	{
		// While the enemy is moving, new entries are ignored, so the run timer is not restarted.
		if(enemy.gameObject.GetComponent<WaypointMover>().enabled == true)
			return;
		
		if(col.gameObject.name.Equals("Duck"))
		{
			if(!this.GetComponent<AudioSource>().isPlaying)
				this.GetComponent<AudioSource>().Play();
			
			// The int overload of Random.Range excludes its upper bound, so (2, 3) always gives 2
			// seconds.
			countermax = UnityEngine.Random.Range(2,3);
			move = true;
		}
		
	}
	public void Update()
	{
		
		if (move == true)
		{
			counter += Time.deltaTime;
			
			enemy.transform.GetComponent<Animation>().Play("run");
			enemy.gameObject.GetComponent<WaypointMover>().enabled = true;
			
			if (counter > countermax)
			{
				counter = 0;
				move = false;
				
				enemy.gameObject.GetComponent<WaypointMover>().enabled = false;
				enemy.gameObject.GetComponent<CapsuleCollider>().enabled = true;
				enemy.transform.GetComponent<Animation>().Play("idleEat");
			}
		}
	}
}
