using UnityEngine;
using Xunit;

// The object scripts, each on an object built as its prefab would be, run for some frames.
public class ObjectScriptTests : Play
{
	static T Script<T>(GameObject go) where T : Component => (T)go.GetComponent(typeof(T));

	[Fact]
	public void ObjectsDieWhenTheirTimeIsUp()
	{
		New("timed").AddComponent<dieInSeconds>().timeToDie = 1;
		New("told").AddComponent<dieInSeconds1>().timeToDie = 9;
		New("waiting").AddComponent<die>().timeToDie = 0.5f;
		var effect = New("effect");
		var clip = new AnimationClip { name = "boom" };
		clip.AddEvent(new AnimationEvent { time = 0.5f, functionName = "Die" });
		effect.AddComponent<Animation>().clip = clip;
		effect.AddComponent<explosion>();
		Do("send told DieIn 1", "wait 0.6");
		Assert.Null(Find("effect"));
		Assert.NotNull(Find("timed"));
		Do("wait 0.5");
		Assert.Null(Find("timed"));
		Assert.Null(Find("told"));
		Assert.NotNull(Find("waiting"));
		Do("send waiting Die", "wait 0.6");
		Assert.Null(Find("waiting"));
	}

	[Fact]
	public void ObjectsMoveTheirWay()
	{
		var pushed = New("pushed");
		pushed.AddComponent<Rigidbody>();
		pushed.AddComponent<addForce>().force = new Vector3(0, 100, 0);
		var dead = New("dead");
		dead.AddComponent<Rigidbody>();
		dead.AddComponent<deadBaby>();
		New("floor", null, 5, 50).AddComponent<gotofloor>().height = -160;
		New("follower").AddComponent<gotoobj>().obj = New("target", null, 100, 0);
		New("rising").AddComponent<gotoobj1>();
		New("corner").AddComponent<topRight>().gameCam = Find("Main Camera");
		New("blood", null, 3, 40).AddComponent<bloodPosition>();
		New("tilted").AddComponent<tile>().tiltMult = 10;
		var wind = New("wind").AddComponent<windField>();
		wind.x = 50;
		var bullet = New("bullet");
		bullet.tag = "bullet";
		bullet.AddComponent<Rigidbody>();
		var leaf = New("leaf");
		leaf.AddComponent<Rigidbody>();
		EngineHost.Message(wind.gameObject, "OnTriggerStay", bullet.AddComponent<SphereCollider>());
		EngineHost.Message(wind.gameObject, "OnTriggerStay", leaf.AddComponent<SphereCollider>());
		Do("tilt 1 -2", "wait 1");
		Assert.Equal(2, pushed.rigidbody.velocity.y, 3);
		Assert.InRange(dead.rigidbody.velocity.y, 50, 200);
		Assert.Equal(new Vector3(5, -160, 0), Find("floor").transform.position);
		Assert.InRange(Find("follower").transform.position.x, 35, 45);
		Assert.Equal(50, Find("rising").transform.position.y, 1);
		Assert.Equal(480, Find("corner").transform.position.x, 2);
		Assert.Equal(320, Find("corner").transform.position.y, 2);
		Assert.Equal(-160, Find("blood").transform.position.y);
		Assert.Equal(-20, Find("tilted").transform.localPosition.x, 0);
		Assert.Equal(10, Find("tilted").transform.localPosition.y, 0);
		Assert.Equal(1, bullet.rigidbody.velocity.x, 3);
		Assert.Equal(0, leaf.rigidbody.velocity.x);
	}

	static GameObject Block(string name, float x)
	{
		var b = New(name, null, x, 0);
		b.AddComponent<Rigidbody>();
		b.AddComponent<SphereCollider>().radius = 5;
		b.AddComponent<block>();
		return b;
	}

	[Fact]
	public void BlocksBreakUnderHardHitsAndExplodePushingTheirNeighbours()
	{
		New("broken").AddComponent<MeshFilter>().mesh = new Mesh { name = "crumbled" };
		New("explosion").AddComponent<Animation>();
		var hit = Block("hit", 0);
		Block("near", 20);
		var far = Block("far", 200);
		var worn = Block("worn", -300);
		Do("wait 0.1");
		Assert.Equal("crumbled", Script<block>(hit).brokenMesh.name);
		hit.rigidbody.velocity = new Vector3(100, 0, 0);
		Do("wait 0.1");
		Assert.Null(Find("hit"));
		Assert.Null(Find("near"));
		Assert.Equal(0, far.rigidbody.velocity.magnitude);
		Assert.Equal("default", Playing("explosion(Clone)"));
		for (int i = 0; i < 5; i++)
		{
			worn.rigidbody.velocity = new Vector3(0, i % 2 == 0 ? 60 : 0, 0);
			EngineHost.Frame();
		}
		Assert.True(Script<block>(worn).die);
		Do("wait 0.9");
		Assert.NotNull(Find("worn"));
		Do("wait 0.2");
		Assert.Null(Find("worn"));
	}

	[Fact]
	public void ScriptsAnswerTheirMessages()
	{
		Assert.Contains("ads: hasInterstitial", Output);
		ToGameScene();
		New("shooter").AddComponent<shooterScript>();
		var popper = New("popper");
		popper.AddComponent<Animation>().playAutomatically = false;
		popper.AddComponent<pop>();
		var hidden = New("hidden");
		hidden.AddComponent<hideonenable>();
		hidden.active = false;
		New("bleeder", null, 0, 100).AddComponent<emitBlood>();
		Do("wait 0.3", "send shooter Hide", "send shooter Show", "send popper Pop");
		Assert.Equal(3, Output.Split("SendMessage invincible has no receiver!").Length);
		Assert.Equal("default", Playing("popper"));
		hidden.SetActiveRecursively(true);
		Assert.False(hidden.active);
		Do("hit bleeder shooter", "hit bleeder shooter");
		Assert.Equal(80, Find("bloodSpray(Clone)").transform.position.y);
		Assert.Single(GameObject.FindGameObjectsWithTag("blood"));
	}

	[Fact]
	public void FiremenSwayWithTheirSpeedAndTheFingerPointFollowsTheFinger()
	{
		ToPlaying();
		var firemen = Script<rightGuyMove>(Find("LEFT"));
		Assert.Equal(Find("RIGHT"), firemen.follow);
		Do("drag LEFT 0");
		Assert.NotEqual(0, firemen.speed);
		Assert.NotEqual(1, Script<Animation>(firemen.ALegs)["idle"].speed);
		Assert.True(Find("LEFT").audio.pitch > 0.7f);
		Assert.NotEqual(Quaternion.identity, firemen.tramp.transform.localRotation);
		var pointer = New("pointer");
		pointer.AddComponent<fingerpoint>();
		EngineHost.FingerDown(new Vector2(100, 200));
		Assert.Equal(new Vector3(-380, -120, -498.7f), pointer.transform.position);
		EngineHost.FingerMove(new Vector2(200, 200));
		Assert.Equal(-280, pointer.transform.position.x);
		EngineHost.FingerUp(new Vector2(200, 200));
		Assert.Equal(new Vector3(10000, 100000, 100000), pointer.transform.position);
	}
}
