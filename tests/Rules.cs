/*
 * Checks the rules the jobs rest on with the same Play helpers: best scores, unlocks,
 * interstitials, the charge bar and muted audio.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The rules that the jobs rest on.
public class Rules : Play
{
	[Fact]
	public void BestScoreIsOnlyRaised()
	{
		// Scores are whole seconds below 120, so at most 119 and never above this best.
		PlayerPrefs.SetFloat("Level7_high_score", 119);
		Level(7);
		Clear();
		Assert.True(Shows("label \"HIGHSCORE: 119\""));
		Assert.Equal(119, PlayerPrefs.GetFloat("Level7_high_score"));
	}

	[Theory]
	[InlineData("tap 276 481")]
	[InlineData("tap 648 481")]
	[InlineData("tap 977 469")]
	public void EachClearedButtonUnlocksTheNextLevel(string button)
	{
		Level(5);
		Clear();
		Do(button);
		Assert.Equal("on", PlayerPrefs.GetString("6"));
		Assert.Equal("", PlayerPrefs.GetString("5"));
	}

	[Fact]
	public void InterstitialOnEveryFourthLevelAndLastLevelGoesToLevelSelect()
	{
		// 20 is a multiple of 4 and 3 is not; level 20, the last, exits to level select.
		Level(3);
		Clear();
		Assert.Equal(0, Said("interstitial ad"));
		Level(20);
		Clear();
		Assert.Equal(1, Said("interstitial ad"));
		Do("tap 977 469");
		Assert.Equal("mainMenu", Scene);
		Assert.True(Shows("button style 10 "));
	}

	[Fact]
	public void ChargeRisesPastFiveFallsToOneAndRisesAgain()
	{
		Level(1);
		// Input is set directly so each Engine.Frame can be read; the bar is -310/5 per unit of
		// charge, e.g. 2.5 gives -155.
		Input.x = 1120;
		Input.y = 660;
		Input.held = true;
		var charges = new List<float>();
		for (int frame = 0; frame < 80; frame++)
		{
			// The bar is drawn before the frame's charge is added.
			string bar = (-(310f / 5) * shooterScript.PressTime).ToString("0.#", System.Globalization.CultureInfo.InvariantCulture);
			Engine.Frame();
			Assert.True(Shows("texture progressInnerr (1100, 575, 38, " + bar + ")"));
			charges.Add(shooterScript.PressTime);
		}
		int top = charges.IndexOf(charges.Max());
		int bottom = charges.IndexOf(charges.Skip(top).Min());
		Assert.True(charges[top] > 5 && charges[bottom] <= 1);
		Assert.True(charges.Last() > charges[bottom] + 1);
	}

	[Fact]
	public void NoSoundOrMusicWhenTurnedOff()
	{
		// A stored 1 mutes both; the stroke and clear prove play went on silently.
		PlayerPrefs.SetInt("sound", 1);
		PlayerPrefs.SetInt("music", 1);
		Restart();
		Do("tap 900 600", "tap 298 343");
		Clear();
		Do("wait 3");
		Assert.Equal(1, shooterScript.TotalStrokes);
		Assert.True(nextLevel.levelCleared == 1);
		Assert.DoesNotContain(Lines, line => line.StartsWith("sound ") || line.StartsWith("music "));
	}
}
