// The example host's part of Unity: the objects of each scene that the game loads (scenes are
// not written as files), and the input that a player's finger and back key give.
using System;
using UnityEngine;

public static class Scenes
{
	/// <summary>Sets the screen and builds the first scene; its gameConfigs loads "Menu" by itself.</summary>
	public static void Start(int width = 800, int height = 480)
	{
		Engine.Reset();
		Screen.width = width;
		Screen.height = height;
		Application.platform = RuntimePlatform.Android;
		Engine.SceneBuilder = Build;
		GameObject first = new GameObject("gameConfigs");
		first.AddComponent<LoadXML>();
		first.AddComponent<gameConfigs>();
		first.AddComponent<GSConfig>();
		first.AddComponent<WebViewTest>();
		first.AddComponent<Analytics>();
	}

	/// <summary>The scenes the code loads, and those that a level would open (LevelComplete, BallSelect, Level).</summary>
	public static void Build(string scene)
	{
		switch (scene)
		{
			case "Menu":
				Tex("Title_1", -0.5f, 0.525f, 256, 128);
				Tex("Title_2", 0.43f, 1.2f, 512, 128);
				Tex("Title_3", 0.44f, 1.2f, 384, 96);
				Tex("Mline", 0.1f, 0.47f, 1024, 16);
				Tex("ball", 0.8f, 0.5f, 128, 128);
				Tex("PlayBtn", 0.4f, -0.3f, 256, 128);
				Tex("facebook", 0.75f, 0.86f, 96, 96);
				Tex("ratebtn", 1.2f, 0.23f, 128, 128);
				Tex("SettingsBtn", -0.3f, 0.0353f, 128, 128);
				Tex("MGames", 1.2f, 0.03f, 128, 128);
				Tex("store", -0.3f, 0.23f, 128, 128);
				Tex("LBoard", -0.3f, 0.86f, 96, 96);
				Tex("Achivements", -0.3f, 0.86f, 96, 96);
				new GameObject("Menu").AddComponent<Menu1>().mgamess = MoreGames(0.8f, 0.03f);
				break;
			case "SelectLevel":
				Tex("bg", 0, 0, 1280, 720);
				for (int i = 1; i <= 17; i++) Tex("Lock" + i, 0.45f, 0.2f, 64, 64);
				Tex("LevelSelectionObj", 0.392f, 0.15f, 256, 256);
				Tex("MGames", 1.2f, 0.01f, 128, 128);
				Tex("Home", -0.3f, 0.04f, 128, 128);
				Tex("select level", 0.3f, 1.2f, 512, 96);
				float[] slots = { 0.392f, 0.57f, 0.695f, 0.785f, 0.84f, 0.39f, 0.39f, 0.39f, 0.39f, 0.39f, 0.39f, 0.39f, 0.39f, -0.06f, 0, 0.09f, 0.215f };
				for (int i = 1; i <= 17; i++) Tex("Level_" + i, slots[i - 1], -0.5f, 256, 256);
				new GameObject("Camera").AddComponent<Camera>();
				GameObject popup = Tex("popup", 0.2f, 0.2f, 640, 400);
				Box("Close", 0.66f, 0.62f, 64, 64).transform.parent = popup.transform;
				popup.SetActive(false);
				Box("UnlockALlLevels", 0.85f, 0.8f, 96, 64).AddComponent<UnlockAllLevelsButton>();
				GameObject select = new GameObject("LevelSelect");
				select.AddComponent<TruckSelectionGUI>().mgamess = MoreGames(0.72f, 0.01f);
				UnlockAllLevelsPopUp unlock = select.AddComponent<UnlockAllLevelsPopUp>();
				unlock.popup = popup;
				unlock.star1 = Tex("star1", 0.05f, 0.6f, 64, 64);
				unlock.star2 = Tex("star2", 0.9f, 0.6f, 64, 64);
				break;
			case "store":
				Tex("StoreBG", 0, 0, 1280, 720);
				Tex("Alllevels", 1.2f, 0.3f, 256, 256);
				Tex("Noads", -0.5f, 0.3f, 256, 256);
				Tex("home", -0.3f, 0.03f, 96, 96);
				Tex("MGames", 1.2f, 0.03f, 96, 96);
				Tex("Stitle", 0.35f, 1.2f, 512, 96);
				Tex("Buy", 0.28f, -0.3f, 128, 64);
				Tex("Buy1", 0.58f, -0.3f, 128, 64);
				new GameObject("Store").AddComponent<Store>().mgamess = MoreGames(0.9f, 0.03f);
				break;
			case "Loading":
				Tex("loadimage", 0, 0, 1280, 720);
				new GameObject("Loader").AddComponent<BackgroundLoader>();
				break;
			case "LevelComplete":
				new GameObject("Camera").AddComponent<Camera>();
				Tex("lcombg", 0, 0, 1280, 720);
				Tex("smallbg", 0.15f, -1, 1024, 512);
				Tex("LCtitle2", 1.2f, 1.2f, 256, 64).guiTexture.color = new Color(1, 1, 1, 0);
				Tex("playbutton", -0.3f, -0.3f, 256, 128);
				Tex("Moregames", 1.2f, -0.3f, 128, 128);
				Tex("LBoard", -0.3f, 1.2f, 96, 96);
				Tex("Achivements", -0.3f, 1.2f, 96, 96);
				Tex("ShareonFB", 0.42f, -0.3f, 256, 96);
				Box("UnlockALlLevels", 0.85f, 0.5f, 96, 64);
				Levelcom complete = new GameObject("LevelComplete").AddComponent<Levelcom>();
				complete.guiStyle = new GUIStyle();
				complete.mgamess = MoreGames(0.9f, 0.02f);
				break;
			case "BallSelect":
				new GameObject("Main Camera").AddComponent<Camera>();
				Tex("Home", -0.3f, 0.05f, 96, 96);
				Tex("Mgames", 1.2f, 0.05f, 96, 96);
				new GameObject("balls");
				for (int i = 1; i <= 3; i++) Box("ball" + i, 0.15f + 0.25f * (i - 1), 0.4f, 120, 120);
				new GameObject("BallSelect").AddComponent<ballselction>();
				break;
			case "Level":
				wpobstacle obstacle = new GameObject("obstacle").AddComponent<wpobstacle>();
				obstacle.waypoints = new Transform[3];
				for (int i = 0; i < 3; i++)
				{
					obstacle.waypoints[i] = new GameObject("waypoint" + i).transform;
					obstacle.waypoints[i].position = new Vector3(i == 0 ? 0 : 4, 0, i == 2 ? 4 : 0);
				}
				obstacle.loop = true;
				GameObject stick = Tex("LeftJoystick", 0.02f, 0.02f, 128, 128);
				stick.guiTexture.enabled = false;
				stick.AddComponent<ApplicationPlatform>();
				break;
		}
	}

	// A GUITexture at a viewport position with its texture's pixel size.
	static GameObject Tex(string name, float x, float y, float width, float height)
	{
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(x, y, 0);
		g.AddComponent<GUITexture>().pixelInset = new Rect(0, 0, width, height);
		return g;
	}

	// A 3D button: a collider over a screen rectangle, from a viewport corner and a pixel size.
	static GameObject Box(string name, float x, float y, float width, float height)
	{
		GameObject g = new GameObject(name);
		g.AddComponent<Collider>().screenRect = new Rect(x * Screen.width, y * Screen.height, width, height);
		return g;
	}

	static GameObject MoreGames(float x, float y)
	{
		GameObject g = Box("mgamess", x, y, 60, 60);
		g.AddComponent<moregamesBtn>();
		return g;
	}
}

/// <summary>A player's input, one frame of 1/30 s a step.</summary>
public static class Host
{
	public const float Frame = 1f / 30;

	public static void Wait(float seconds)
	{
		for (int i = (int)Math.Round(seconds / Frame); i > 0; i--) Engine.Step(Frame);
	}

	/// <summary>The screen rectangle of an active GUITexture or collider of that name, else null.</summary>
	public static Rect? Area(string name)
	{
		GameObject g = GameObject.Find(name);
		if (!g) return null;
		GUITexture t = g.guiTexture;
		if (t && t.enabled) return t.GetScreenRect();
		Collider c = g.GetComponent<Collider>();
		if (c) return c.screenRect;
		return null;
	}

	/// <summary>A press on the centre of the named button, released on the next frame.</summary>
	public static bool Tap(string name)
	{
		Rect? area = Area(name);
		if (area == null) return false;
		Rect r = area.Value;
		Press(new Vector3(r.x + r.width / 2, r.y + r.height / 2, 0), true);
		Press(Input.mousePosition, false);
		return true;
	}

	/// <summary>A press moved over several frames, then released: a swipe.</summary>
	public static void Drag(float x1, float y1, float x2, float y2)
	{
		for (int i = 0; i <= 5; i++) Press(new Vector3(x1 + (x2 - x1) * i / 5, y1 + (y2 - y1) * i / 5, 0), true);
		Press(new Vector3(x2, y2, 0), false);
	}

	public static void Escape()
	{
		Input.Set(Input.mousePosition, false, true);
		Engine.Step(Frame);
	}

	static void Press(Vector3 position, bool held)
	{
		Input.Set(position, held);
		Engine.Step(Frame);
	}
}
