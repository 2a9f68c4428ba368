using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The rules the menu jobs rest on (end of JOBS.md).
public class RuleTests
{
	[Fact]
	public void SliderKnobPlacementAndReadingAreInverse()
	{
		CustomizeGUI c = Play.Submenu("base", () =>
		{
			PlayerPrefs.SetFloat("BaseColor_G", 0.25f);
			PlayerPrefs.SetFloat("PatColor_B", 0.75f);
		});
		Assert.Equal(0.24f, c.gBaseSlider.transform.localPosition.x, 4);
		// Pixel 85 + 310 * 0.75 on the bar reads 0.75.
		Host.Drag("g_base", 317.5f - 240);
		Assert.Equal(0.75f, c.baseColor.g, 3);
		Assert.Equal(-0.24f, c.gBaseSlider.transform.localPosition.x, 3);
		// Past the bar's ends the knob stops at the end.
		Host.Drag("g_base", -220);
		Assert.Equal(0, c.baseColor.g, 3);
		Host.Click("pattern");
		Host.Wait(1.2f);
		Assert.Equal(-0.24f, c.bPatSlider.transform.localPosition.x, 4);
	}

	[Fact]
	public void BoosterHueBySixthsAndTheSliderReadBack()
	{
		CustomizeGUI c = Play.Submenu("boosters", () =>
		{
			PlayerPrefs.SetFloat("BoostColor_R", 0);
			PlayerPrefs.SetFloat("BoostColor_G", 0);
			PlayerPrefs.SetFloat("BoostColor_B", 1);
		});
		// The knob is put back from the saved colour: blue sits a third along.
		Assert.Equal(0.333f, c.sliderValue);
		Assert.Equal(0.48f - 0.96f * 0.333f, c.rgbBoostSlider.transform.localPosition.x);
		float Pixel(float value) => 85 + 310 * value - 240;
		Host.Drag("RGB_boost", Pixel(0));
		Play.Near(new Color(1, 0, 0, 1), c.boosterColor);
		Host.Drag("RGB_boost", Pixel(1 / 3f));
		Play.Near(new Color(0, 0, 1, 1), c.boosterColor);
		Host.Drag("RGB_boost", Pixel(0.5f));
		Play.Near(new Color(0, 1, 1, 1), c.boosterColor);
		Host.Drag("RGB_boost", Pixel(0.9f));
		Play.Near(new Color(1, 0.6f, 0, 1), c.boosterColor);
	}

	[Fact]
	public void LevelSlotsShowPlayedAndMaxLevelWithTimesFromPhaseTwo()
	{
		CustomizeGUI c = Play.MainMenu(2, () =>
		{
			for (int i = 0; i < 10; i++) PlayerPrefs.SetFloat("Level" + i + "Time", 99.99f);
			PlayerPrefs.SetFloat("Level1Time", 12.34f);
			PlayerPrefs.SetInt("Level1PantherFlag", 1);
			PlayerPrefs.SetInt("MaxLevel", 3);
			PlayerPrefs.SetInt("GamePhase", 2);
		});
		Assert.Equal(new[] { "level1", "level3" }, Host.Clickable().FindAll(n => n.StartsWith("level") && n != "levelSelect"));
		LSNScript1 time = c.lsn[1].GetComponent<LSNScript1>();
		Assert.True(time.printOutput && time.wRen.enabled);
		Assert.Equal(new[] { "digit1", "digit2", "digit10", "digit3", "digit4" },
			new[] { time.wRen, time.xRen, time.yRen, time.zRen, time.zzRen }.Select(r => r.material.mainTexture.name));
		Assert.Equal(0, time.pantherHead.localPosition.z);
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
		Host.Drag("r_base", -155);
		Assert.Equal(0, c.shipMat.color.r, 3);
		Host.Wait(0.5f);
		Host.Click("shipButton");
		Host.Wait(1.2f);
		Assert.Equal("cusMenu", c.menuState);
	}
}
