using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in's loop is one static world: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
	public static CustomizeGUI Gui
	{
		get { return GameObject.Find("GUI").GetComponent<CustomizeGUI>(); }
	}

	/// <summary>The menu of a saved game, started on the main menu (Quit 1) or level select (Quit 2); on an iPhone, played by touch.</summary>
	public static CustomizeGUI MainMenu(int quit = 1, Action save = null, bool iPhone = false)
	{
		Host.Start(0, iPhone);
		PlayerPrefs.SetInt("FirstTime", 666);
		PlayerPrefs.SetInt("Quit", quit);
		save?.Invoke();
		Host.Wait(5);
		return Gui;
	}

	public static CustomizeGUI CustomizeMenu(Action save = null, bool iPhone = false)
	{
		CustomizeGUI c = MainMenu(2, save, iPhone);
		Host.Click("V");
		Host.Wait(1.5f);
		Assert.Equal("cusMenu", c.menuState);
		return c;
	}

	/// <summary>The base menu, or from it the "pattern" or "boosters" tab.</summary>
	public static CustomizeGUI Submenu(string tab, Action save = null, bool iPhone = false)
	{
		CustomizeGUI c = CustomizeMenu(save, iPhone);
		Host.Click("customize");
		Host.Wait(1.2f);
		if (tab != "base")
		{
			Host.Click(tab);
			Host.Wait(1.2f);
		}
		return c;
	}

	public static bool Shows(string name)
	{
		return Host.Clickable().Contains(name);
	}

	public static List<string> Events(string kind)
	{
		return Engine.events.Where(e => e.Key == kind).Select(e => e.Value).ToList();
	}

	public static bool Drawn(string texture)
	{
		return Engine.drawn.Any(d => d.texture && d.texture.name == texture);
	}

	public static void Near(Color expected, Color actual)
	{
		Assert.True((expected - actual).r * (expected - actual).r + (expected - actual).g * (expected - actual).g
			+ (expected - actual).b * (expected - actual).b + (expected - actual).a * (expected - actual).a < 1e-4f, "expected " + expected + ", was " + actual);
	}

	public static Material SharedMaterial(string name)
	{
		return GameObject.Find(name).renderer.sharedMaterial;
	}
}
