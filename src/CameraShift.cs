using System;
using UnityEngine;

// Control the camera movement when intro video run and end
[System.Serializable]
public class CameraShift : MonoBehaviour
{
	public GameObject Lioness;
	public GameObject Cub;
	public GameObject CF;

	// to start game
	public GameObject cam1;
	public Camera cam2;



	float count;
	public float timer;


	// Use this for initialization
	public void Awake()
	{
		// Touch control stays off during the intro. Awake runs before any Start, so it never
		// starts enabled.
		if( CF.gameObject != null)
			CF.GetComponent<TouchController>().enabled = false;
	}

	public void Start()
	{
		// Lioness and Cub idle in place with waypoint movement off until the intro ends.
		if( Lioness.gameObject != null)
		{
			Lioness.transform.GetComponent<Animation>().Play("idle");
			Lioness.GetComponent<WaypointMover>().enabled = false;
		}
		

		if( Cub.gameObject != null)
		{
			Cub.transform.GetComponent<Animation>().Play("idle");
			Cub.GetComponent<WaypointMover>().enabled = false;
		}
	}

	public void FixedUpdate()
	{
		// Inside FixedUpdate, Time.deltaTime gives the fixed step, so count advances in game
		// seconds.
		count += 1* Time.deltaTime ;
		// when count over camera's time
		// start the game and change current camera to camera control by player
		// destroy this game object
		if(count > timer)
		{
			// After timer seconds, touch control and the player camera come on, the intro camera
			// goes off, and both animals start running their waypoints.
			if(CF.GetComponent<TouchController>().enabled == false)
				CF.GetComponent<TouchController>().enabled = true;
			
			cam2.enabled = false;
			if(cam1.gameObject != null)
				cam1.SetActive(true);
			
			if(Lioness.gameObject != null)
			{
				Lioness.transform.GetComponent<Animation>().Play("run");
				Lioness.GetComponent<WaypointMover>().enabled = true;
			}
			
			if(Cub.gameObject  != null)
			{
				Cub.transform.GetComponent<Animation>().Play("run");
				Cub.GetComponent<WaypointMover>().enabled = true;
			}
			
			// Deactivating stops FixedUpdate right away, before Destroy takes effect at the end of
			// the frame.
			this.gameObject.SetActive(false);
			
			Destroy(this.transform.gameObject);
		}
	}
}
