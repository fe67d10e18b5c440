/*
 * Tests game scripts by building a fresh GameObject for each case, setting the script's public
 * fields, writing saved preferences with Save and then calling Load, which sends Main and Start.
 * Each test then reads back a result: printed console output, a GUIText's text, which star
 * textures are enabled, or a texture's size.
 */
using System;
using System.Linq;
using System.Text;
using UnityEngine;
using Xunit;

public class ScoresAimAndImageTests : UnityTest
{
	string Aim(float x)
	{
		var target = new GameObject("Target");
		// The target sits 10 units deep, so x sets the aim angle, about atan(x / 10).
		target.transform.position = new Vector3(x, 0, 10);
		var player = new GameObject("Player");
		player.AddComponent<AimAlert>().target = target.transform;
		return Output(() => player.SendMessage("Update"));
	}

	[Fact]
	public void AimAlertSaysCloseOnlyBelowSevenDegrees()
	{
		Assert.Equal("close", Aim(1.2f));   // 6.84 degrees
		// Exactly seven degrees prints nothing, so the limit is strict.
		Assert.Equal("", Aim(1.2279f));     // 7.00 degrees
	}

	string BestScore()
	{
		var go = new GameObject("Scores");
		GUIText text = go.AddComponent<GUIText>();
		go.AddComponent<scoredummy>().guiScoreDisplay = text;
		Load(go);
		return text.text;
	}

	[Fact]
	public void BestScoreShowsTheSavedHighOrZero()
	{
		// The base constructor deletes the saved preferences, so no high score exists yet.
		Assert.Equal("BEST SCORE: 0", BestScore());
		Save("high=42");
		Assert.Equal("BEST SCORE: 42", BestScore());
	}

	[Fact]
	public void StarRatingTurnsOnStarsByTier()
	{
		// Each saved high is paired with the expected star pattern; 1, 10 and 20 each light one
		// more star.
		foreach(var (high, shown) in new[] { (0, "---"), (1, "*--"), (10, "**-"), (20, "***") })
		{
			Save("high=" + high);
			var go = new GameObject("Stars");
			starrating rating = go.AddComponent<starrating>();
			// The array keeps the stars in order, one to three, for the pattern string.
			GUITexture[] stars = { rating.one = go.AddComponent<GUITexture>(), rating.two = go.AddComponent<GUITexture>(), rating.three = go.AddComponent<GUITexture>() };
			Load(go);
			Assert.Equal(shown, string.Concat(stars.Select(s => s.enabled ? "*" : "-")));
		}
	}

	[Fact]
	public void HighScoreTableStartsOverSavedScoresWithOneMissing()
	{
		// Score2 is absent; the test passes if loading does not throw.
		Save("Score1=30\nScore3=7\nCurrentScore=100");
		var go = new GameObject("Table");
		go.AddComponent<HighScoreTable>();
		// GetMethod with only a name finds public methods, so Start must be public.
		Assert.NotNull(typeof(HighScoreTable).GetMethod("Start"));
		Load(go);
	}

	Texture LoadImage(byte[] bytes)
	{
		var go = new GameObject("Picture");
		Renderer renderer = go.AddComponent<Renderer>();
		go.AddComponent<loadimage>().imageTextAsset = new TextAsset { bytes = bytes };
		Load(go);
		return renderer.material.mainTexture;
	}

	[Fact]
	public void LoadImageSizesTheTextureToTheImage()
	{
		// A red PNG, 3 by 2 pixels.
		Texture png = LoadImage(Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAMAAAACCAIAAAASFvFNAAAAEElEQVR4nGP4z8AAQQxwFgBB0gX7h/C5SAAAAABJRU5ErkJggg=="));
		Assert.Equal((3, 2), (png.width, png.height));
		// Bytes that are not an image still give a texture, sized 4 by 4.
		Texture none = LoadImage(Encoding.ASCII.GetBytes("no image"));
		Assert.Equal((4, 4), (none.width, none.height));
	}
}
