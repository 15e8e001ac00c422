/*
 * Plays runs in the started scene by tapping, moving objects directly, setting static flags and
 * stepping frames, then checks what the scripts did against worked numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class RunTests : GameTest
{
	[Fact]
	public void TappingPlayStartsTheRun()
	{
		Tap("Play");
		Assert.True(PlayerMain.Alive);
		Assert.False(PlayerMain.Menu);
		string screen = Game.Show();
		Assert.Contains("sound ButtonSound", screen);
		Assert.Contains("animation Opening", screen);
		Assert.False(Find("MenuAmbient").activeSelf);
	}

	static List<GameObject> Track(string prefix, float z)
	{
		// Only objects in the scene count, and z must match within 0.01.
		return Engine.objects.Where(o => o.inScene && o.name.StartsWith(prefix) && Math.Abs(o.transform.position.z - z) < 0.01f).ToList();
	}

	[Fact]
	public void SpawnersLayRowsAheadAndPiecesFarBehindGo()
	{
		GameObject first = Find("Spawner");
		// The first row lies at z 15: five pieces 10 apart from -20 to 20, and one colonnade.
		Assert.Equal(new float[] { -20, -10, 0, 10, 20 }, Track("Piece", 15).Select(p => p.transform.position.x).OrderBy(x => x));
		Assert.Single(Track("Colonnade", 15));

		Transform player = Place("Player");
		player.position = new Vector3(0, 1, 4);
		Game.Step();
		Assert.Equal(5, Track("Piece", 25).Count);
		Assert.Single(Track("Colonnade", 25));
		Assert.Single(Track("Middle", 15));
		// Moving the player to z 4 lays the next row at 25 and a Middle at 15, and the first
		// spawner leaves Engine.objects.
		Assert.DoesNotContain(first, Engine.objects);

		player.position = new Vector3(0, 1, 40.5f);
		Game.Step();
		// At z 40.5 the row at 15, 25.5 behind, is gone; the row at 25 stays.
		Assert.Empty(Track("Piece", 15));
		Assert.Equal(5, Track("Piece", 25).Count);
	}

	[Fact]
	public void DistanceSetsTheEnemySpeedAndABetterRunIsStoredAsTheRecord()
	{
		Tap("Play");
		Transform player = Place("Player"), enemy = Place("Enemy");
		player.position = new Vector3(0, 1, 75.6f);
		Game.Wait(0.04f);
		// 75.6 shows as 75M: the distance is cut, not rounded.
		Assert.Equal("75M", Text("Distance"));
		Assert.Equal(60, EnemyMoving.rotateSpeed);
		float turned = enemy.eulerAngles.y;
		Game.Step();
		// One step turns the enemy 60 degrees per second times the frame time; with Freezer on the
		// speed drops to a third, 20.
		Assert.Equal(60 * Game.Frame, enemy.eulerAngles.y - turned, 3);
		Freezer.Freezeractive = true;
		Game.Step();
		Assert.Equal(20, EnemyMoving.rotateSpeed);

		Place("HeliLight").position = player.position;
		List<string> labels = new List<string>();
		// NEW RECORD! shows on some step within four, then the label reads the distance.
		for (int i = 0; i < 4; i++)
		{
			Game.Step();
			labels.Add(Text("RecordLabel"));
		}
		Assert.Contains("NEW RECORD!", labels);
		Assert.Equal("75M", labels.Last());
		Assert.Equal("75M", Text("Record"));
	}

	[Fact]
	public void PickupsBobAndTouchingOneSetsItsFlagUnlessRageIsOn()
	{
		List<float> heights = new List<float>();
		for (int i = 0; i < 30; i++)
		{
			Game.Step();
			heights.Add(Place("Shocker").position.y);
		}
		Assert.Equal(1.5f, heights.Min(), 3);
		Assert.True(heights.Last() > heights.Min());

		Transform player = Place("Player");
		Rage.Rageactive = true;
		player.position = Place("Stealth").position;
		// Under Rage the touch sets no flag and leaves the pickup in place.
		Game.Wait(0.1f);
		Assert.False(PlayerMain.Stealth);
		Assert.NotNull(Find("Stealth"));
		player.position = new Vector3(0, 1, 0);
		Game.Step();
		Rage.Rageactive = false;

		// Each later pickup's name takes the slot: SHOCKER before FREEZER before EMP before STEALTH.
		foreach (string pickup in new[] { "Stealth", "EMP", "Freezer", "Shocker" })
		{
			player.position = Place(pickup).position;
			Game.Wait(0.04f);
			Assert.Equal(pickup.ToUpper(), Text("Slot"));
			Assert.Null(Find(pickup));
		}
		Assert.True(PlayerMain.Stealth && PlayerMain.EMP && PlayerMain.Freezer && PlayerMain.Shocker);
	}

	[Fact]
	public void HelicopterLightKillsOnTouchButNotUnderRageAndTheCameraGlidesAway()
	{
		Tap("Play");
		Transform light = Place("HeliLight"), player = Place("Player");
		float z = light.position.z;
		Game.Wait(1);
		// The light closes in at 5 per second, and 2.5 under Freezer, half speed.
		Assert.Equal(5, z - light.position.z, 1);
		Freezer.Freezeractive = true;
		z = light.position.z;
		Game.Wait(1);
		Assert.Equal(2.5f, z - light.position.z, 1);

		Rage.Rageactive = true;
		light.position = player.position;
		Game.Step();
		Assert.True(PlayerMain.Alive);
		// The light is moved off and a frame run before Rage goes off; then a new touch kills.
		light.position = new Vector3(0, 1, 40);
		Game.Step();
		Rage.Rageactive = false;
		light.position = player.position;
		Game.Step();
		Assert.False(PlayerMain.Alive);

		Game.Wait(2);
		Assert.True(Place("Camera").position == Place("EndPoint").position);
	}

	[Fact]
	public void SafeKillsAfterOneSecondOfContactAndStartsAgainWhenItEnds()
	{
		Tap("Play");
		PlayerMain.SafeCol = true;
		// Contact of 0.6 s, a one-frame break, then 0.6 s more: still alive at 1.2 s of total
		// contact, dead after 0.5 s more, once the second contact passes one second.
		Game.Wait(0.6f);
		PlayerMain.SafeCol = false;
		Game.Step();
		PlayerMain.SafeCol = true;
		Game.Wait(0.6f);
		Assert.True(PlayerMain.Alive);
		Game.Wait(0.5f);
		Assert.False(PlayerMain.Alive);
	}

	[Fact]
	public void GameOverShowsTheRunAddsItsCoinsOnceAndRestartBringsTheMenuBack()
	{
		Tap("Play");
		PlayerMain.currentCoin = 7;
		PlayerMain.TotalCoin = 100;
		Transform player = Place("Player");
		player.position = new Vector3(0, 1, 12.5f);
		Place("HeliLight").position = player.position;
		Game.Wait(1);
		Assert.True(Find("GameOver").activeSelf);
		// The run's 7 coins are added to 100 once, giving 107, after a second of frames; the z of
		// 12.5 is shown as 12.
		Assert.Equal(107, PlayerMain.TotalCoin);
		string screen = Game.Show();
		Assert.Contains("box: Distance 12 / +7", screen);
		Assert.Contains("GameOver: +7H", screen);
		Assert.Contains("Coins: 107H", screen);
		Assert.Contains("box: 12M / 7H", screen);

		Tap("RESTART");
		Assert.True(PlayerMain.Menu);
		Assert.False(PlayerMain.Alive);
		Assert.False(Find("GameOver").activeSelf);
		Assert.True(Place("Camera").position == new Vector3(0, 14, -11.757785f));
	}

	[Fact]
	public void TheRestMovesEachFrame()
	{
		Transform bar = Place("EmpBar"), wheel = Place("Wheel");
		float height = bar.localScale.y, turned = wheel.eulerAngles.y;
		Game.Wait(1);
		// The EMP bar's y scale drops by 50 * 1.5 / 5 / 100 = 0.15 in one second, and the wheel
		// turns 100 degrees.
		Assert.Equal(height - 50 * 1.5f / 5 / 100, bar.localScale.y, 3);
		Assert.Equal(100, wheel.eulerAngles.y - turned, 1);
		Assert.Equal(4.7f, Place("Vignette").localScale.x);

		Find("DayBonuses").GetComponent<DayBonuses>().CurrentDay = new DateTime(2026, 12, 4);
		Game.Step();
		// Setting the day gives 10000 coins on the next step, and the step after adds nothing
		// more.
		Assert.Equal(10000, PlayerMain.TotalCoin);
		Game.Step();
		Assert.Equal(10000, PlayerMain.TotalCoin);

		// A spawner on its sixth step past 100 lays the helicopter, which then advances 4 a second.
		worldGeneration spawner = Find("Spawner").GetComponent<worldGeneration>();
		spawner.SpawnCount = 5;
		spawner.transform.position = new Vector3(0, 0, 100);
		Place("Player").position = new Vector3(0, 1, 101);
		Game.Step();
		Transform heli = Place("Helicopter");
		float z = heli.position.z;
		Game.Wait(1);
		Assert.Equal(4, z - heli.position.z, 1);
	}
}
