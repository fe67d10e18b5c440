/*
 * These tests exercise the mission scripts. Level3_Unlocker saves its mission only when an object
 * tagged "portal object" hits the player. MenuLevelLock opens missions from saved progress and
 * loads one on a click. Menu builds the same scene as the example host, and Open reads one
 * mission's state as a digit.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MissionTests : UnityTest
{
	[Fact]
	public void PortalCollisionSavesTheMission()
	{
		var player = new GameObject("Player");
		player.AddComponent<Level3_Unlocker>();
		player.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject("Rock") { tag = "enemy" } });
		Assert.Equal("", PlayerPrefs.GetString("SavedLevel3"));
		player.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject("Portal") { tag = "portal object" } });
		Assert.Equal(3, PlayerPrefs.GetInt("SavedLevel3"));
	}

	/// <summary>The menu scene: collider N stands at x = 2N - 6, seen on screen at 320 + 48 x.</summary>
	GameObject Menu()
	{
		var camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.AddComponent<Camera>();
		camera.transform.position = new Vector3(0, 0, -10);
		var menu = new GameObject("Menu");
		MenuLevelLock menuLock = menu.AddComponent<MenuLevelLock>();
		for(int n = 1; n <= 5; n++)
		{
			foreach(string icon in new[] { "Unlocked", "Locked" })
				typeof(MenuLevelLock).GetField("level" + n + icon).SetValue(menuLock, new GameObject(icon).AddComponent<GUITexture>());
			var collider = new GameObject("Level" + n + "Collider");
			collider.AddComponent<Collider>();
			collider.transform.position = new Vector3(2 * n - 6, 0, 0);
			typeof(MenuLevelLock).GetField("level" + n + "Collider").SetValue(menuLock, collider);
		}
		Load(menu);
		menu.SendMessage("Update");
		return menu;
	}

	static string Open(MenuLevelLock menu, int n)
	{
		object Field(string name) { return typeof(MenuLevelLock).GetField("level" + n + name).GetValue(menu); }
		bool unlocked = ((GUITexture)Field("Unlocked")).enabled, locked = ((GUITexture)Field("Locked")).enabled;
		// The digit is "1" for the unlocked icon with an active collider, "0" for the locked icon
		// with an inactive one, and "?" for any mix.
		return unlocked && !locked && ((GameObject)Field("Collider")).active ? "1" : locked && !unlocked && !((GameObject)Field("Collider")).active ? "0" : "?";
	}

	[Fact]
	public void MenuOpensMissionsFromSavedProgress()
	{
		Save("SavedLevel1=1\nSavedLevel2=2\nSavedLevel4=4");
		MenuLevelLock menu = Menu().GetComponent<MenuLevelLock>();
		Assert.Equal("11101", string.Concat(Enumerable.Range(1, 5).Select(n => Open(menu, n))));
	}

	[Fact]
	public void ClickingAnOpenMissionLoadsIt()
	{
		Save("SavedLevel1=1");
		GameObject menu = Menu();
		Input.mouseButtonDown = 0;
		// The screen centre maps to x 0, which is collider 3. The save leaves it closed, so
		// nothing loads.
		Input.mousePosition = new Vector3(320, 240, 0);
		menu.SendMessage("Update");
		Assert.Null(Application.loadedLevelName);
		// (224 - 320) / 48 gives x -2, which is mission 2's collider.
		Input.mousePosition = new Vector3(224, 240, 0);
		menu.SendMessage("Update");
		Assert.Equal("Mission2Loading", Application.loadedLevelName);
	}
}
