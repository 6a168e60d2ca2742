using UnityEngine;
using System;

[System.Serializable]
public class ActiveScript : MonoBehaviour
{

	public GameObject target;
	// Use this for initialization
	public void Start()
	{

	}

	// Update is called once per frame
	public void Update()
	{
		// Unity's null check is also true for a destroyed object, so this logs every frame after
		// the target is gone.
		if (target == null)
			Debug.Log("Game OVer");

	}
}
