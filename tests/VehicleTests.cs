/*
 * Drives the vehicle scene with held buttons, sent messages and waits, checking what appears and
 * disappears at each stage. One test covers the start screen, loading level 0, driving, the
 * following camera, finishing and dying.
 */
using UnityEngine;
using Xunit;

// The vehicle manager's scene (gameManagerScript), played as `dotnet run --project example -- vehicles` plays it.
public class VehicleTests : Play
{
	public VehicleTests() : base("vehicles") { }

	[Fact]
	public void HeldFingersRunTheVehicleLevel()
	{
		var script = (gameManagerScript)Find("GameManager").GetComponent(typeof(gameManagerScript));
		Assert.NotNull(Find("scene1(Clone)"));
		Do("hold start 0.02");
		Assert.Null(Find("scene1(Clone)"));
		Assert.NotNull(Find("scene3(Clone)"));
		Do("send GameManager LoadLevel 0");
		Assert.Null(Find("scene3(Clone)"));
		Assert.Equal(new Vector3(100, 50, 0), Find("vehicle(Clone)").transform.position);
		Do("hold go 0.02", "hold forward 0.02", "hold backward 0.02");
		// No object receives the messages the buttons send, so each logs a missing receiver after
		// its action.
		Assert.Contains("gas\nSendMessage AddGas has no receiver!\nforward\nSendMessage Forward has no receiver!\nbackward\nSendMessage Backward has no receiver!", Output);
		Find("CARBODY").transform.position = new Vector3(300, 60, 0);
		Do("wait 0.5");
		// Half a second lets the camera reach the moved car body exactly.
		Assert.Equal(new Vector3(300, 60, 0), Find("gameCam(Clone)").transform.position);
		Do("send GameManager EndLevel", "wait 2.1");
		Assert.Equal("2", Text("timeAmountText"));
		Assert.True(script.audio.isPlaying);
		Assert.Equal("win", script.audio.clip.name);
		Assert.All(new[] { "level0(Clone)", "gameCam(Clone)", "vehicle(Clone)" }, name => Assert.Null(Find(name)));
		Assert.Null(Find("scene3(Clone)"));
		Do("wait 2");
		Assert.NotNull(Find("scene3(Clone)"));
		Do("send GameManager LoadLevel 0");
		// Held before Dead, these references compare equal to null once Unity destroys their
		// objects.
		GameObject car = script.vehicle, levelShown = script.level;
		car.transform.position = new Vector3(-40, 10, 0);
		Do("send GameManager Dead", "wait 1.1");
		Assert.True(car == null);
		Assert.Equal(new Vector3(-40, 10, 0), Find("carExplosion(Clone)").transform.position);
		Do("wait 1");
		Assert.True(levelShown == null);
		Assert.NotNull(Find("scene3(Clone)"));
		// A fresh level ended after dying shows the same time as the first finish.
		Do("send GameManager LoadLevel 0", "wait 0.5", "send GameManager EndLevel", "wait 2.1");
		Assert.Equal("2", Text("timeAmountText"));
	}
}
