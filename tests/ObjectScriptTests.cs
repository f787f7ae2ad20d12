/*
 * Checks the object scripts in the scene the host builds when started with objects. The tests
 * cover timed deaths, movement from wind, tilt and following, block breaking and chain explosions,
 * and the scripts' message answers and finger pointer. They act through Do commands, set rigidbody
 * velocities directly, call EngineHost's frame and finger methods, and assert on found objects.
 */
using UnityEngine;
using Xunit;

// The object scripts that no screen holds, played as `dotnet run --project example -- objects` plays them.
public class ObjectScriptTests : Play
{
	/// <summary>
	/// Passes objects as the start argument so the Game host sets up that scene instead of the
	/// title.
	/// </summary>
	public ObjectScriptTests() : base("objects") { }

	static block Block(string name) => (block)Find(name).GetComponent(typeof(block));

	[Fact]
	public void ObjectsDieWhenTheirTimeIsUp()
	{
		// DieIn 1 removes told between 0.9 and 1.1 seconds; Die takes between 0.4 and 0.6.
		Do("send told DieIn 1", "wait 0.9");
		Assert.NotNull(Find("told"));
		Do("wait 0.2");
		Assert.Null(Find("told"));
		Assert.NotNull(Find("dying"));
		Do("send dying Die", "wait 0.4");
		Assert.NotNull(Find("dying"));
		Do("wait 0.2");
		Assert.Null(Find("dying"));
	}

	[Fact]
	public void ObjectsMoveTheirWay()
	{
		Do("hit bullet wind", "hit block3 wind", "tilt 1 -2", "wait 1");
		Assert.Equal(1, Find("bullet").rigidbody.velocity.x, 3);
		Assert.Equal(0, Find("block3").rigidbody.velocity.x);
		Assert.Equal(new Vector3(300, -160, 0), Find("floor").transform.position);
		Assert.InRange(Find("follower").transform.position.x, -265, -255);
		Do("send follower SetColor 1,0,0", "send follower SetColorb 0,1,0");
		Assert.Equal(new Color(0, 1, 0, 1), Find("follower").renderer.material.color);
		Assert.Equal(480, Find("corner").transform.position.x, 2);
		Assert.Equal(320, Find("corner").transform.position.y, 2);
		Assert.Equal(-20, Find("tilted").transform.localPosition.x, 0);
		Assert.Equal(10, Find("tilted").transform.localPosition.y, 0);
	}

	[Fact]
	public void BlocksBreakUnderHardHitsAndExplodePushingTheirNeighbours()
	{
		// Setting block1 moving at 100 breaks it within 0.1 seconds, takes block2 with it and
		// leaves block3 still.
		Assert.Equal("crumbled", Block("block1").brokenMesh.name);
		Find("block1").rigidbody.velocity = new Vector3(100, 0, 0);
		Do("wait 0.1");
		Assert.Null(Find("block1"));
		Assert.Null(Find("block2"));
		Assert.Equal(0, Find("block3").rigidbody.velocity.magnitude);
		Assert.Equal("default", Playing("explosion(Clone)"));
		var worn = Find("block3");
		// Three frames at 60 upward, with stops between them, wear block3 until its die flag is
		// set. It is then removed between 0.9 and 1.1 seconds later.
		for (int i = 0; i < 5; i++)
		{
			worn.rigidbody.velocity = new Vector3(0, i % 2 == 0 ? 60 : 0, 0);
			EngineHost.Frame();
		}
		Assert.True(Block("block3").die);
		Do("wait 0.9");
		Assert.NotNull(Find("block3"));
		Do("wait 0.2");
		Assert.Null(Find("block3"));
	}

	[Fact]
	public void ScriptsAnswerTheirMessagesAndTheFingerPointFollowsTheFinger()
	{
		Assert.Null(Find("hidden"));
		Do("send shooter Hide", "send shooter Show", "send popper Pop");
		// Split gives one more piece than there are matches, so 3 means the missing receiver was
		// reported twice.
		Assert.Equal(3, Output.Split("SendMessage invincible has no receiver!").Length);
		Assert.Equal("default", Playing("popper"));
		var pointer = Find("pointer");
		EngineHost.FingerDown(new Vector2(100, 200));
		// Moving the finger 100 right moves the pointer 100 right, and lifting the finger sends
		// the pointer far off.
		Assert.Equal(new Vector3(-380, -120, -498.7f), pointer.transform.position);
		EngineHost.FingerMove(new Vector2(200, 200));
		Assert.Equal(-280, pointer.transform.position.x);
		EngineHost.FingerUp(new Vector2(200, 200));
		Assert.Equal(new Vector3(10000, 100000, 100000), pointer.transform.position);
	}
}
