using UnityEngine;
using Xunit;

// gameManagerScript in a scene built as its Unity scene would be, driven by held fingers.
public class VehicleTests : Play
{
	static GameObject Button(string name, GameObject parent, float x)
	{
		var go = New(name, parent, x, -250);
		go.AddComponent<SphereCollider>().radius = 30;
		return go;
	}

	static void Hold(GameObject button)
	{
		Vector2 at = Game.ScreenPoint(button.transform.position);
		EngineHost.FingerDown(at);
		EngineHost.FingerStationary(at, 0.5f);
		EngineHost.FingerUp(at);
		EngineHost.Frame();
	}

	[Fact]
	public void HeldFingersRunTheVehicleLevel()
	{
		EngineHost.Reset();
		var cam = New("Main Camera");
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(0, 0, -500);
		cam.AddComponent<Camera>().orthographicSize = 320;
		var manager = New("GameManager");
		manager.AddComponent<AudioSource>();
		var script = manager.AddComponent<gameManagerScript>();
		script.scenes = new GameObject[4];
		for (int i = 0; i < 4; i++) script.scenes[i] = EngineHost.MakePrefab(New("scene" + i));
		Button("start", script.scenes[1], 0);
		script.gameCam = EngineHost.MakePrefab(New("gameCam"));
		var level = New("level0");
		New("LevelStart", level, 100, 50);
		script.levels = new[] { EngineHost.MakePrefab(level) };
		var vehicle = New("vehicle");
		New("CARBODY", vehicle);
		script.vehicles = new[] { EngineHost.MakePrefab(vehicle) };
		script.explosion = EngineHost.MakePrefab(New("carExplosion"));
		script.winSound = new AudioClip { name = "win" };
		New("timeAmountText").AddComponent<TextMesh>();
		GameObject go = Button("go", null, -100), forward = Button("forward", null, 100), backward = Button("backward", null, 200);

		EngineHost.Frame();
		Assert.NotNull(Find("scene1(Clone)"));
		Hold(Find("start"));
		Assert.Null(Find("scene1(Clone)"));
		Assert.NotNull(Find("scene3(Clone)"));
		Do("send GameManager LoadLevel 0");
		Assert.Null(Find("scene3(Clone)"));
		Assert.Equal(new Vector3(100, 50, 0), Find("vehicle(Clone)").transform.position);
		Hold(go);
		Hold(forward);
		Hold(backward);
		Assert.Contains("gas\nSendMessage AddGas has no receiver!\nforward\nSendMessage Forward has no receiver!\nbackward\nSendMessage Backward has no receiver!", Output);
		Find("CARBODY").transform.position = new Vector3(300, 60, 0);
		Do("wait 0.5");
		Assert.Equal(new Vector3(300, 60, 0), Find("gameCam(Clone)").transform.position);
		Do("send GameManager EndLevel", "wait 2.1");
		Assert.Equal("2", Text("timeAmountText"));
		Assert.True(manager.audio.isPlaying);
		Assert.Equal("win", manager.audio.clip.name);
		Assert.Null(Find("scene3(Clone)"));
		Do("wait 2");
		Assert.NotNull(Find("scene3(Clone)"));
		Do("send GameManager LoadLevel 0");
		GameObject car = script.vehicle, levelShown = script.level;
		car.transform.position = new Vector3(-40, 10, 0);
		Do("send GameManager Dead", "wait 1.1");
		Assert.True(car == null);
		Assert.Equal(new Vector3(-40, 10, 0), Find("carExplosion(Clone)").transform.position);
		Do("wait 1");
		Assert.True(levelShown == null);
		Assert.NotNull(Find("scene3(Clone)"));
	}
}
