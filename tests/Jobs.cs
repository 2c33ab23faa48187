/*
 * Drives the game through Play with input lines (taps at screen points, holds, drags, waits, the
 * back key) and checks what was drawn, what the device was told (Said, Lines), the Scene and the
 * PlayerPrefs left behind. xUnit builds a fresh instance per test, so every LevelJobs test starts
 * in level 1. Restart keeps PlayerPrefs but empties what Said counts, which is how the tests show
 * that toggles and unlocks persist.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The menu's jobs, M1 to M10 in shared/jobs.md.
public class MenuJobs : Play
{
	[Fact]
	public void TitleAndMusic()
	{
		// The trailing space ends each style number, so style 7 cannot be met by a style 70 entry.
		foreach (string item in new[] { "texture background ", "texture gameTitle", "button btnPlay", "button btnMore", "button btnShare", "button style 7 ", "button style 8 ", "button style 9 " })
			Assert.True(Shows(item), item);
		Assert.Equal(1, Said("music bdSound looped"));
	}

	[Fact]
	public void PlayOpensLevelSelect()
	{
		Do("tap 900 600");
		Assert.True(Shows("button style 10 "));
		Assert.Equal(9, GUI.drawn.Count(item => item.StartsWith("button btnLock")));
	}

	[Fact]
	public void MoreGamesOpensTheStore()
	{
		Do("tap 780 720");
		Assert.Equal(1, Said("open URL https://play.google.com/store/apps/developer?id=Example+Studio"));
	}

	[Fact]
	public void ShareSendsTitleAndStoreUrl()
	{
		Do("tap 1080 720");
		Assert.Equal(1, Said("share Real Mini Golf 3D https://play.google.com/store/apps/details?id=com.example.minigolf"));
	}

	[Fact]
	public void MusicToggleIsKept()
	{
		// A music value of 1 means off: after Restart the music stays silent and the toggle draws
		// as style 36, and tapping again plays it and stores 0.
		Do("tap 139 724");
		Assert.Equal(1, Said("music stops"));
		Assert.Equal(1, PlayerPrefs.GetInt("music"));
		Restart();
		Assert.Equal(0, Said("music bdSound looped"));
		Assert.True(Shows("button style 36 "));
		Do("tap 139 724");
		Assert.Equal(1, Said("music bdSound looped"));
		Assert.Equal(0, PlayerPrefs.GetInt("music"));
	}

	[Fact]
	public void SoundToggleIsKept()
	{
		// Sound muted before Restart stays muted, and Play makes no click until it is unmuted.
		Do("tap 284 724");
		Restart();
		Do("tap 900 600");
		Assert.Equal(0, Said("sound menu_click_sound"));
		Do("back", "tap 284 724", "tap 900 600");
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Assert.Equal(1, Said("sound menu_click_sound"));
	}

	[Fact]
	public void OverlayOpensAndCloses()
	{
		Do("tap 429 724");
		Assert.True(Shows("button style 41 "));
		Assert.False(Shows("texture gameTitle"));
		Do("tap 640 400");
		Assert.True(Shows("texture gameTitle"));
		Do("tap 429 724", "back");
		Assert.True(Shows("texture gameTitle"));
	}

	[Fact]
	public void LevelSelect()
	{
		// Level 2 has no "on" key, so its button leaves the menu in place; the key set here opens
		// level 3, and level 1 opens without one.
		PlayerPrefs.SetString("3", "on");
		Do("tap 900 600", "tap 465 343");
		Assert.Equal("mainMenu", Scene);
		Do("tap 1210 730");
		Assert.True(Shows("button btnLock (245, 290"));
		Do("tap 640 700", "tap 900 600");
		Assert.False(Shows("button style 10 "));
		Do("tap 70 730", "tap 632 343");
		Assert.Equal("level3", Scene);
		Restart();
		Do("tap 900 600", "tap 298 343");
		Assert.Equal(1, Said("activity indicator Large"));
		Assert.Equal("level1", Scene);
	}

	[Fact]
	public void BackKeyAndQuit()
	{
		Reset();
		// Splitting the whole output on the menu scene line puts level select, title, quit dialog
		// (style 38), title again and the quit in successive pieces.
		Program.Run(new StringReader("tap 900 600\nback\nback\ntap 777 410\nback\ntap 447 410\ntap 900 600\n"));
		string[] screens = phone.ToString().Split("scene mainMenu");
		Assert.Equal(7, screens.Length);
		Assert.Contains("style 10 ", screens[2]);
		Assert.Contains("gameTitle", screens[3]);
		Assert.Contains("style 38 ", screens[4]);
		Assert.Contains("gameTitle", screens[5]);
		Assert.EndsWith("quit", screens[6].TrimEnd());
	}

	[Fact]
	public void MenuAdAboveApi19Only()
	{
		// With SDK_INT at 19 no ad is asked for, so 19 itself does not qualify.
		Program.Frames(10);
		Assert.Equal(1, Said("video ad"));
		Environment.SetEnvironmentVariable("SDK_INT", "19");
		Restart();
		Program.Frames(10);
		Assert.Equal(0, Said("video ad"));
	}
}

// The level's jobs, L1 to L8 in shared/jobs.md.
public class LevelJobs : Play
{
	public LevelJobs() => Level(1);

	[Fact]
	public void CameraFollowsTheBall()
	{
		// The camera keeps 5 up and 12 behind the ball, even after the ball rolls past z = 5.
		Near(new Vector3(0, 5, -12), Find("camera").position - Find("ball").position);
		Assert.Equal(8.27, Find("camera").eulerAngles.x, 2);
		Do("hold 1120 660 34", "wait 0.5");
		Assert.True(Find("ball").position.z > 5);
		Near(new Vector3(0, 5, -12), Find("camera").position - Find("ball").position);
	}

	[Fact]
	public void AimOrbitsTheBall()
	{
		// The drag makes a quarter turn about the ball at the origin: the camera goes from offset
		// (0, 5, -12) to (-12, 5, 0), and pointer and mover sit 1 and 3 units ahead along +x.
		Do("drag 640 400 45");
		Near(new Vector3(-12, 5, 0), Find("camera").position);
		Near(new Vector3(1, 0, 0), Find("pointer").position);
		Near(new Vector3(3, 0, 0), Find("mover").position);
		Do("drag 1100 790 50", "hold 1120 660 34", "drag 640 400 45");
		Assert.Equal(90, Find("camera").eulerAngles.y, 2);
		Near(new Vector3(3, 0, 0), Find("mover").position);
	}

	[Fact]
	public void ShotAndNextStroke()
	{
		// The ball leaves along +z faster than 1.3, and the pointer stays hidden until the ball
		// stops within five seconds.
		Do("hold 1120 660 10");
		var body = GameObject.Find("ball").GetComponent<Rigidbody>();
		float weak = body.velocity.z;
		Assert.True(weak > 1.3f);
		Assert.Equal(1, shooterScript.TotalStrokes);
		Assert.Equal(1, Said("sound hitSound"));
		Assert.False(GameObject.Find("pointer").activeSelf);
		Do("wait 5");
		Assert.Equal(0, body.velocity.magnitude);
		Assert.True(GameObject.Find("pointer").activeSelf);
		// A short press between 1.3 and 1.7 shoots at 0.8 of the push, not 0.2, which halts at once.
		Do("hold 1120 660 4");
		Assert.True(body.velocity.z > 1.3f);
		Do("wait 5", "hold 1120 660 20");
		Assert.True(body.velocity.z > weak);
		Assert.Equal(3, shooterScript.TotalStrokes);
	}

	[Fact]
	public void HudAndClock()
	{
		Assert.True(Shows("texture timeTexture") && Shows("texture HitsTexture") && Shows("label \"0\""));
		// The clock counts down from 120: 120 - 54.5 leaves 65.5 seconds, shown as 01:05.
		Do("wait 54.5");
		Assert.True(Shows("label \"01:05\""));
	}

	[Fact]
	public void Timeout()
	{
		// Time running out freezes the clock; replay (750, 469) restarts level 1 at 01:59, and the
		// other button opens level select.
		Do("wait 120");
		Assert.True(Shows("texture gmeOverTexture"));
		float left = cameraScript.GameTime;
		Do("wait 1");
		Assert.Equal(left, cameraScript.GameTime);
		Assert.Equal(1, Said("sound levelFailure"));
		Do("tap 750 469");
		Assert.Equal("level1", Scene);
		Assert.True(Shows("label \"01:59\""));
		Do("wait 120", "tap 421 476");
		Assert.Equal("mainMenu", Scene);
		Assert.True(Shows("button style 10 "));
	}

	[Fact]
	public void HazardEndsTheGameWithABanner()
	{
		// Each pass ends in a hazard, and either button must hide the banner shown on game over.
		foreach (string button in new[] { "tap 750 469", "tap 421 476" })
		{
			Do("drag 640 400 45", "hold 1120 660 34", "wait 1");
			Assert.True(Shows("texture gmeOverTexture"));
			Assert.Equal("banner shows", Lines.Last(line => line.StartsWith("banner")));
			Do(button);
			Assert.Equal("banner hides", Lines.Last(line => line.StartsWith("banner")));
		}
		Assert.Equal("mainMenu", Scene);
	}

	[Fact]
	public void Pause()
	{
		// Resume lets the clock run down again, restart (648, 481) resets it to about 120, and the
		// menu button opens level select.
		Do("tap 70 700");
		Assert.True(Shows("texture LevelPausedTexture"));
		Assert.Equal(1, Said("banner shows"));
		float left = cameraScript.GameTime;
		Do("wait 2");
		Assert.Equal(left, cameraScript.GameTime);
		Do("tap 1030 479", "wait 1");
		Assert.True(cameraScript.GameTime < left);
		Do("tap 70 700", "tap 648 481");
		Assert.True(cameraScript.GameTime > 119.9f);
		Do("tap 70 700", "tap 276 481");
		Assert.Equal("mainMenu", Scene);
		Assert.True(Shows("button style 10 "));
	}

	[Fact]
	public void HoleClearsTheLevel()
	{
		// The score is whole seconds left, e.g. 119.6 scores 119; beating the stored 50, it is
		// saved while the label still shows the old best.
		PlayerPrefs.SetFloat("Level1_high_score", 50);
		Clear();
		float score = Mathf.Floor(cameraScript.GameTime);
		Assert.True(Shows("texture LevelClearedTexture"));
		Assert.Equal(1, Said("sound holeSound"));
		Assert.True(Shows("label \"SCORE: " + score + "\"") && Shows("label \"HIGHSCORE: 50\"") && Shows("label \"STROKES: 1\""));
		Assert.Equal(score, PlayerPrefs.GetFloat("Level1_high_score"));
		Assert.True(nextLevel.timeAfterhole < 2 && Said("sound levelCleared2") == 0);
		Do("wait 2");
		Assert.Equal(1, Said("sound levelCleared2"));
		Do("tap 977 469");
		Assert.Equal("level2", Scene);
		Assert.Equal("on", PlayerPrefs.GetString("2"));
	}
}
