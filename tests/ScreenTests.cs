/*
 * Checks smaller screens. Ball taps record the pick and go to Loading, the obstacle waits and then
 * follows its waypoints with or without looping, and gizmos are drawn. It also covers the button
 * scale arithmetic, the full-screen loading image and the joystick shown only on Android.
 */
using UnityEngine;
using Xunit;

public class ScreenTests : Play
{
	[Fact]
	public void BallTapsGoToLoadingAndHomeToMenu()
	{
		Boot();
		// ball1 comes last, so its tap replaces an earlier pick.
		foreach (string ball in new[] { "ball2", "ball3", "ball1" })
		{
			Open("BallSelect", 2);
			Tap(ball);
			Assert.Equal("Loading", Scene);
			Assert.Equal(ball, ballselction.selectedball);
		}
		Open("BallSelect", 2);
		Tap("Home");
		Assert.Equal("Menu", Scene);
	}

	[Fact]
	public void ObstacleWaitsFiveSecondsThenWrapsWithLoop()
	{
		Boot();
		// The obstacle stays at x 0 for 4.9 s, and by 6.0 s it is at about x 2, to zero decimal
		// places.
		Open("Level", 4.9f);
		Transform obstacle = GameObject.Find("obstacle").transform;
		Assert.Equal(0, obstacle.position.x);
		Host.Wait(1.1f);
		Assert.Equal(2, obstacle.position.x, 0);
		Host.Wait(10);
		Assert.True(obstacle.GetComponent<wpobstacle>().enabled);
		// With looping on, after 16 s the script is still enabled and the obstacle has not parked
		// on the last waypoint.
		Assert.NotEqual(new Vector3(4, 0, 4), obstacle.position);
	}

	[Fact]
	public void ObstacleStopsAtTheEndWithoutLoop()
	{
		Boot();
		Open("Level", 0);
		Transform obstacle = GameObject.Find("obstacle").transform;
		// Looping is cleared at time 0, before the obstacle starts moving.
		obstacle.GetComponent<wpobstacle>().loop = false;
		Host.Wait(15);
		Vector3 stop = obstacle.position;
		Assert.False(obstacle.GetComponent<wpobstacle>().enabled);
		// Within its radius of the last waypoint, less the frame's step back towards waypoint 0.
		Assert.True(Vector3.Distance(stop, new Vector3(4, 0, 4)) < 1.1f);
		Host.Wait(1);
		// Once disabled, the obstacle keeps its stop position for another second.
		Assert.Equal(stop, obstacle.position);
	}

	[Fact]
	public void ObstacleDrawsItsWaypoints()
	{
		Boot();
		Open("Level", 0);
		Printed();
		// Split count minus one counts occurrences: three spheres and two lines.
		Engine.Broadcast("OnDrawGizmos");
		string printed = Printed();
		Assert.Equal(3, printed.Split("gizmo sphere").Length - 1);
		Assert.Equal(2, printed.Split("gizmo line").Length - 1);
	}

	[Fact]
	public void ButtonSizeFollowsTheReferenceScreen()
	{
		// Runs without Boot; the expected values are the results for these four inputs.
		guiControl.buttoncalculations(200, 100, 800, 400);
		Assert.Equal(2, guiControl.xval);
		Assert.Equal(100, guiControl.ScaledWidth);
		Assert.Equal(4, guiControl.InverseScale);
		Assert.Equal(8, guiControl.zval);
	}

	[Fact]
	public void LoadingImageFillsTheScreen()
	{
		Boot();
		Open("Loading", 0.1f);
		Rect image = Host.Area("loadimage").Value;
		Assert.Equal(new[] { 0f, 0, Screen.width, Screen.height }, new[] { image.x, image.y, image.width, image.height });
	}

	[Theory]
	[InlineData(RuntimePlatform.Android, true)]
	[InlineData(RuntimePlatform.WindowsEditor, false)]
	public void JoystickShowsOnAndroidOnly(RuntimePlatform platform, bool shown)
	{
		Boot();
		// The platform is set after boot and before the Level scene opens, so the joystick reads
		// it on load.
		Application.platform = platform;
		Open("Level", 0.1f);
		Assert.Equal(shown, GameObject.Find("LeftJoystick").guiTexture.enabled);
	}
}
