/*
 * Checks the camera scripts by building a scene by hand, running frames through Play.Seconds or
 * Engine.Frame, and asserting on active flags, enabled flags, animations and positions. The intro
 * test wires IntroCameraShift to reveal the hidden Intro, whose CameraShift swaps the cameras and
 * then hands control back; the shake test checks that CameraShake moves the camera a little around
 * its rest point and then stops.
 */
using UnityEngine;
using Xunit;

public class CameraTests
{
	[Fact]
	public void IntroShowsThenHandsTheGameToThePlayer()
	{
		Engine.Levels("Savanna");
		GameObject cam1 = new GameObject("cam1");
		Camera cam2 = new GameObject("cam2", typeof(Camera)).GetComponent<Camera>();
		cam2.enabled = false;
		TouchController touch = new GameObject("CF", typeof(TouchController)).GetComponent<TouchController>();
		GameObject lioness = Play.Animal("Lioness");
		GameObject intro = new GameObject("Intro");
		intro.SetActive(false);
		CameraShift shift = intro.AddComponent<CameraShift>();
		shift.CF = touch.gameObject;
		shift.Lioness = lioness;
		shift.Cub = Play.Animal("Cub");
		shift.cam1 = cam1;
		shift.cam2 = cam2;
		shift.timer = 1;
		IntroCameraShift introShift = new GameObject("IntroCameraShift").AddComponent<IntroCameraShift>();
		introShift.Intro = intro;
		introShift.cam1 = cam1;
		introShift.cam2 = cam2;
		introShift.timer = 0.5f;

		// 0.45 s of frames stays short of IntroCameraShift's 0.5 s timer; the 0.1 s after it
		// passes the timer, by which point that script has been destroyed.
		Play.Seconds(0.45f);
		Assert.False(intro.activeSelf);
		Assert.True(cam1.activeSelf);

		Play.Seconds(0.1f);
		Assert.True(introShift == null);
		Assert.True(intro.activeSelf);
		Assert.False(cam1.activeSelf);
		Assert.True(cam2.enabled);
		Assert.False(touch.enabled);
		Assert.True(lioness.GetComponent<Animation>().IsPlaying("idle"));
		Assert.False(lioness.GetComponent<WaypointMover>().enabled);

		Play.Seconds(1);
		Assert.True(intro == null);
		Assert.True(touch.enabled);
		Assert.True(cam1.activeSelf);
		Assert.False(cam2.enabled);
		Assert.True(shift.Cub.GetComponent<Animation>().IsPlaying("run"));
		Assert.True(lioness.GetComponent<WaypointMover>().enabled);
	}

	/// <summary>
	/// Euclidean distance written with + and scalar *, the only vector operators the stub defines.
	/// </summary>
	static float Distance(Vector3 a, Vector3 b)
	{
		Vector3 d = a + b * -1;
		return (float)System.Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
	}

	[Fact]
	public void CameraShakesAroundItsRestPointThenStays()
	{
		Engine.Levels("Level01");
		CameraShake shake = new GameObject("Camera", typeof(CameraShake)).GetComponent<CameraShake>();
		Vector3 rest = new Vector3(1, 2, 3);
		shake.transform.position = rest;
		// After one frame the rest point is recorded and the camera has moved off it by at most
		// 0.05.
		Engine.Frame(1 / 60f);
		Assert.Equal(rest, shake.originPosition);
		Assert.NotEqual(rest, shake.transform.position);
		Assert.InRange(Distance(rest, shake.transform.position), 0, 0.05f);

		Play.Seconds(1);
		Assert.True(shake.shake_intensity <= 0);
		Vector3 still = shake.transform.position;
		Play.Seconds(0.1f);
		Assert.Equal(still, shake.transform.position);
	}
}
