/*
 * Shakes the object by jittering its position and rotation around a saved origin each frame. The
 * intensity drops by a fixed step per frame, and when it reaches zero the saved origin is
 * restored. Start triggers one shake as soon as the object loads.
 */
using System;
using UnityEngine;

[System.Serializable]
public class CameraShake : MonoBehaviour
{
	
	public Vector3 originPosition;
	public Quaternion originRotation;
	public float shake_decay;
	public float shake_intensity;

	public void Start() {
		Shake ();
	}
	public void Update()
	{
		if(shake_intensity > 0){
			transform.position = originPosition + UnityEngine.Random.insideUnitSphere * shake_intensity;
			transform.rotation = new Quaternion(
				originRotation.x + UnityEngine.Random.Range(-shake_intensity,shake_intensity) * .2f,
				originRotation.y + UnityEngine.Random.Range(-shake_intensity,shake_intensity) * .2f,
				originRotation.z + UnityEngine.Random.Range(-shake_intensity,shake_intensity) * .2f,
				originRotation.w + UnityEngine.Random.Range(-shake_intensity,shake_intensity) * .2f);
			// With the values Shake sets, 0.05 falling by 0.001 per frame, the shake lasts about
			// 50 frames.
			shake_intensity -= shake_decay;
			if(shake_intensity <= 0){
				transform.position = originPosition;
				transform.rotation = originRotation;
			}
		}
	}
				
	/// <summary>
	/// Saves the current pose as the origin, so call it while the object is at rest.
	/// </summary>
	public void Shake(){
		originPosition = transform.position;
		originRotation = transform.rotation;
		shake_intensity = .05f;
		shake_decay = 0.001f;
	}
}
