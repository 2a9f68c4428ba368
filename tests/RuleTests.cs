/*
 * Both tests start the menu scene through Play.MainMenu, whose callback seeds PlayerPrefs after
 * Host.Start and before the first wait, so the menu reads them as it builds. They then check the
 * CustomizeGUI's fields, its slot objects and what Host reports as clickable: the first test
 * covers level slots in game phase two, and the second drives options and the colour slider by
 * touch.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The rules the menu rests on: level slots by game phase, touch input.
public class RuleTests
{
	[Fact]
	public void LevelSlotsShowPlayedAndMaxLevelWithTimesFromPhaseTwo()
	{
		CustomizeGUI c = Play.MainMenu(2, () =>
		{
			// Every slot gets 99.99 first, so level 1's 12.34 is the only time that reads as
			// digit1, digit2, digit10, digit3, digit4 below.
			for (int i = 0; i < 10; i++) PlayerPrefs.SetFloat("Level" + i + "Time", 99.99f);
			PlayerPrefs.SetFloat("Level1Time", 12.34f);
			PlayerPrefs.SetInt("Level1PantherFlag", 1);
			PlayerPrefs.SetInt("MaxLevel", 3);
			PlayerPrefs.SetInt("GamePhase", 2);
		});
		// Only the played level 1 and MaxLevel 3 are clickable. levelSelect is filtered out
		// because it shares the prefix.
		Assert.Equal(new[] { "level1", "level3" }, Host.Clickable().FindAll(n => n.StartsWith("level") && n != "levelSelect"));
		LSNScript1 time = c.lsn[1].GetComponent<LSNScript1>();
		Assert.True(time.printOutput && time.wRen.enabled);
		Assert.Equal(new[] { "digit1", "digit2", "digit10", "digit3", "digit4" },
			new[] { time.wRen, time.xRen, time.yRen, time.zRen, time.zzRen }.Select(r => r.material.mainTexture.name));
		Assert.Equal(0, time.pantherHead.localPosition.z);
		// Level 1 has its PantherFlag set and keeps its head at z 0; level 3 has none and is
		// pushed to -1000.
		Assert.Equal(-1000, c.lsn[3].GetComponent<LSNScript1>().pantherHead.localPosition.z);
		Assert.False(c.lsn[2].GetComponent<LSNScript1>().printOutput);
		Assert.False(c.lsn[2].GetComponent<LSNScript1>().zzRen.enabled);
		Assert.Equal(1000, c.levelBox[2].transform.localPosition.z);
		Assert.False(c.lsa[1].GetComponent<LSAScript1>().printOutput);
	}

	[Fact]
	public void TouchesDriveTheMenuAsTheMouseDoes()
	{
		CustomizeGUI c = Play.MainMenu(iPhone: true);
		Assert.Equal(DevType.iPhone, c.device);
		Host.Click("options");
		Host.Wait(1.2f);
		Assert.Equal("options", c.menuState);
		Host.Click("SFX");
		Assert.Equal(0, PlayerPrefs.GetInt("Sfx"));

		c = Play.Submenu("base", iPhone: true);
		// A drag of -155 on the red slider takes the ship's red to 0.
		Host.Drag("r_base", -155);
		Assert.Equal(0, c.shipMat.color.r, 3);
		Host.Wait(0.5f);
		Host.Click("shipButton");
		Host.Wait(1.2f);
		Assert.Equal("cusMenu", c.menuState);
	}
}
