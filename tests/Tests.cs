/*
 * Drives the example scene through Scene.Build and Scene.Frame and checks what a run shows: the
 * banners removed, the Animator's speed, jumping, the killbox restart and the background
 * scrolling. Scene keeps its state in static fields, so each test calls Build first to start from
 * a fresh scene.
 */
using UnityEngine;
using Xunit;
using static StartApp.StartAppWrapper;

// Each test builds the scene that the start builds and runs its frames.
public class Tests {
	static float X { get { return Scene.runner.transform.position.x; } }

	// Runs until the runner is past x, then one frame more, and gives the Animator's speed
	static float SpeedPast (float x) {
		while (X <= x) Scene.Frame("");
		Scene.Frame("");
		return Scene.runner.GetComponent<Animator>().GetFloat("speed");
	}

	[Fact]
	public void SplashAndPlayerRemoveBothBanners () {
		Scene.Build();
		Assert.Equal(new[] { BannerPosition.BOTTOM, BannerPosition.TOP, BannerPosition.TOP, BannerPosition.BOTTOM }, removedBanners);
	}

	[Fact]
	public void RunSpeedsUpAtEachMilestone () {
		Scene.Build();
		Assert.Equal(10, SpeedPast(99));
		// Each milestone multiplies the speed by 1.5: 10, then 15, then 22.5.
		Assert.Equal(15, SpeedPast(100));
		Assert.Equal(22.5f, SpeedPast(200));
		Assert.Equal(22.5f, SpeedPast(349));   // the next milestone is 150 further
	}

	[Fact]
	public void OnlyANewSingleTapOnTheGroundJumps () {
		Scene.Build();
		var jump = Scene.thePlayer.jumpAUDIO;
		Scene.Frame("tap 2");
		Assert.False(jump.isPlaying);
		Scene.Frame("tap 1");
		Assert.True(jump.isPlaying);
		Assert.True(Scene.runner.transform.position.y > 0);
		for (int i = 0; i < 10; i++) Scene.Frame("");
		Scene.Frame("tap 1");
		Assert.False(jump.isPlaying);
	}

	[Fact]
	public void KillboxRestartsTheRunAndOtherHitsDoNothing () {
		Scene.Build();
		SpeedPast(200);
		Scene.Frame("hit Untagged");
		Assert.True(X > 200);
		Assert.False(Scene.thePlayer.DEATHaudio.isPlaying);
		Scene.Frame("hit killbox");
		Assert.Equal(0, X);
		Assert.Equal(10, Scene.thePlayer.moveSpeed);
		Assert.True(Scene.thePlayer.DEATHaudio.isPlaying);
		// After the restart the same distance gives the same speed, so the milestones start over
		// too.
		Assert.Equal(22.5f, SpeedPast(200));
	}

	[Fact]
	public void BackgroundScrollsAndWraps () {
		Scene.Build();
		var material = Scene.background.GetComponent<Renderer>().material;
		Scene.Frame("");
		Assert.Equal(0.01f, material.mainTextureOffset.x, 4);
		for (int i = 0; i < 100; i++) Scene.Frame("");
		// 101 steps of 0.01 would add up to 1.01, so expecting 0.01 checks that the offset
		// wrapped.
		Assert.Equal(0.01f, material.mainTextureOffset.x, 3);
	}
}
