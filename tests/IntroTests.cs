using UnityEngine;
using Xunit;

public class IntroTests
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
}
