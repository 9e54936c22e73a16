using System;
using System.IO;
using UnityEngine;
using Xunit;

// The game keeps its state in statics: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the game afresh through the example host; no script may throw.</summary>
public abstract class Play : IDisposable
{
	readonly StringWriter log = new StringWriter();

	protected Play()
	{
		Menu1.showedtimes = 0;
		gameConfigs.adMobsCount = 0;
		gameConfigs.adshowenAt = -120;
		gameConfigs.AdMobReqDone = true;
		gameConfigs.delaytoAdMobReq = 0;
		gameConfigs.promoteClickOnce = false;
		WebViewTest.ismoreGamesShowing = false;
		UnlockAllLevelsPopUp.isShowingUnlockPopup = false;
		Levelcom.Levelinc = 1;
		BallUserControl.score = BallUserControl.totScore = 0;
		GSConfig.isSignG = false;
		ballselction.selectedball = null;
		Console.SetOut(log);
		Scenes.Start();
	}

	/// <summary>The first frame, which boots and loads the menu; saved data set before it is kept.</summary>
	protected void Boot(float seconds = 3)
	{
		Engine.Step(Host.Frame);
		Host.Wait(seconds);
	}

	protected static void Open(string scene, float seconds = 3)
	{
		Application.LoadLevel(scene);
		Engine.Step(Host.Frame);
		Host.Wait(seconds);
	}

	protected static void Tap(string name)
	{
		Assert.True(Host.Tap(name), name + " is not on the screen");
	}

	/// <summary>What the game and the stand-ins printed since the last call.</summary>
	protected string Printed()
	{
		string text = log.ToString();
		log.GetStringBuilder().Clear();
		return text;
	}

	protected static string Scene { get { return Application.loadedLevelName; } }

	public void Dispose()
	{
		Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
		Assert.Empty(Engine.Errors);
	}
}
