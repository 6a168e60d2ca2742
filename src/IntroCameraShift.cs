/*
 * After timer seconds of frame time, activates Intro, hides cam1, enables cam2 and destroys
 * itself, so this runs once.
 */
using System;
using UnityEngine;

[System.Serializable]
public class IntroCameraShift : MonoBehaviour
{
	public GameObject Intro;
	public GameObject cam1;
	public Camera cam2;
	
	float count;
	public float timer;
	
	public void Update()
	{
		count += 1* Time.deltaTime ;
		
		if(count > timer)
		{
			Intro.SetActive(true);
			cam1.gameObject.SetActive(false);
			cam2.enabled = true;
			
			Destroy(this.gameObject);
		}
		
	}
}
