/*
 * Plays the start of the game scene and its core rules. These cover help pages and their skipping
 * by play count, the countdown, throwing from spawn spots, and flyers on a timer. They also cover
 * dragging the firemen and ambulance, bouncing, catching, levelling up, extra lives, dropping
 * until game over, and the short-lived effects each of these leaves. Tests enter through
 * ToGameScene or ToPlaying and step time with waits that bracket each expected change. They read
 * state through gameManager's fields, animation names, pictures and printed output.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// GAMESCENE, part 1: help, countdown, throwing, dragging, bouncing, catching, dropping, flyers.
public class GameTests : Play
{
	[Fact]
	public void HelpPagesWaitForTapsThenTheLevelStarts()
	{
		// With 0 plays the help shows and time stays stopped while its pages are tapped through.
		// The level and LEFT exist only after the last page.
		ToGameScene(plays: 0);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("help1", Picture("instructions"));
		Do("tap instructions");
		Assert.Equal("help2", Picture("instructions"));
		Do("tap instructions", "wait 1", "tap instructions", "wait 0.2");
		Assert.Null(Find("instructions"));
		Assert.Equal(1, Time.timeScale);
		Assert.NotNull(Find("level1(Clone)"));
		Assert.NotNull(Find("LEFT"));
	}

	[Fact]
	public void HelpIsSkippedFromTheFourthPlay()
	{
		ToGameScene(plays: 4);
		Assert.Null(Find("instructions"));
		Assert.NotNull(Find("countdown"));
	}

	[Fact]
	public void CountdownStepsWithBeepsThenTheGameIsOn()
	{
		ToGameScene();
		// ToGameScene already waited 1.2 seconds. After 1.5 more the countdown shows three, and
		// after 4.5 it shows go with a beep at pitch 1.4. The baby exists only once the countdown
		// is gone, by 5.5.
		Do("wait 1.5");
		Assert.Equal("three", Picture("countdown"));
		Do("wait 3");
		Assert.Equal("go", Picture("countdown"));
		Assert.Equal(1.4f, Newest("soundObj(Clone)").audio.pitch);
		Assert.Null(Find("Baby"));
		Do("wait 1");
		Assert.Null(Find("countdown"));
		Assert.NotNull(Find("Baby"));
	}

	[Fact]
	public void ObjectsAreThrownFromTheLevelsSpotsAndAFlyerComesEvery15Seconds()
	{
		ToGameScene();
		// At 5.05 seconds the first baby sits still on emitSpot0 as a kinematic body; two seconds
		// later it has been launched at 150,150.
		Do("wait 5.05");
		GameObject baby = Find("Baby");
		Assert.Equal(Find("emitSpot0").transform.position, baby.transform.position);
		Assert.True(baby.rigidbody.isKinematic);
		Do("wait 2");
		Assert.Equal(new Vector3(150, 150, 0), baby.rigidbody.velocity);
		Assert.Null(Find("Poop"));
		// Counting this test's waits, the flyer is absent at 19.85 seconds and present at 20.05.
		Do("wait 12.8");
		Assert.Null(Find("flyer(Clone)"));
		Do("wait 0.2");
		Assert.NotNull(Find("flyer(Clone)"));
		// Three level-ups, with eight seconds left to throw, bring a rock.
		Do("send GameManager LevelUp", "send GameManager LevelUp", "send GameManager LevelUp", "wait 8");
		Assert.NotNull(Find("Rock"));
	}

	[Fact]
	public void DraggingPullsFiremenAndAmbulanceWithinTheirBounds()
	{
		ToPlaying();
		Vector2 at = Game.ScreenPoint(Find("LEFT").transform.position);
		EngineHost.FingerDown(at);
		Assert.Equal("dragging", Picture("touchLeft"));
		EngineHost.FingerUp(at);
		Assert.Equal("notDragging", Picture("touchLeft"));
		// A drag to 50 leaves LEFT between 0 and 100 with RIGHT at least 200 to its right, so the
		// two keep a gap. RIGHT dragged to 3000 stops between 940 and 1000.
		Do("drag LEFT 50");
		float left = Find("LEFT").transform.position.x, right = Find("RIGHT").transform.position.x;
		Assert.InRange(left, 0, 100);
		Assert.True(right >= left + 200);
		Do("drag RIGHT 3000");
		Assert.InRange(Find("RIGHT").transform.position.x, 940, 1000);
		Assert.Null(Find("splash(Clone)"));
		// Dragging RIGHT back to 500 from there is what first makes a splash.
		Do("drag RIGHT 500");
		Assert.NotNull(Find("splash(Clone)"));
	}

	[Fact]
	public void BouncesGoFasterAndScoreThrowTwirlSuper()
	{
		ToPlaying();
		GameObject baby = Find("Baby");
		// Bounces 0.1 seconds apart go throw, twirl, super. Upward speed rises from 400 to 460,
		// and points double from +2 to +4 to +8. glow0 shows only for the throw and glow2 for the
		// super.
		Do("hit Baby trampolineRigged");
		Assert.Equal("throw", EngineHost.Playing(baby));
		Assert.Equal(400, baby.rigidbody.velocity.y);
		Assert.Equal("+2", Text("points(Clone)"));
		Assert.NotNull(Find("glow0"));
		Do("wait 0.1", "hit Baby trampolineRigged");
		Assert.Equal("twirl", EngineHost.Playing(baby));
		Assert.Equal(460, baby.rigidbody.velocity.y, 2);
		// Newest picks the latest points object, since the +2 one is still in the scene.
		Assert.Equal("+4", ((TextMesh)Newest("points(Clone)").GetComponent(typeof(TextMesh))).text);
		Assert.Null(Find("glow0"));
		Do("wait 0.1", "hit Baby trampolineRigged");
		Assert.Equal("super", EngineHost.Playing(baby));
		Assert.Equal("+8", ((TextMesh)Newest("points(Clone)").GetComponent(typeof(TextMesh))).text);
		Assert.NotNull(Find("glow2"));
	}

	[Fact]
	public void CatchesScoreAndLevelUpAtThePassScore()
	{
		ToPlaying();
		Do("hit Baby Clean");
		Assert.Equal("1", Text("scoreDisplay"));
		Assert.Equal("+1", Text("babyPoints(Clone)"));
		Assert.NotNull(Find("steam(Clone)"));
		Assert.NotNull(Find("catchSplash(Clone)"));
		Assert.Null(Find("fire1"));
		// The later catches bring difficulty 1, fire1, emitSpot1 and a minimum time of 1.3,
		// checked to three decimals.
		Do("hit Baby Clean", "wait 2", "hit Baby Clean");
		Assert.Equal(1, Manager.difficultyLevel);
		Assert.NotNull(Find("fire1"));
		Assert.NotNull(Find("emitSpot1"));
		Assert.NotNull(Find("levelUpText(Clone)"));
		Assert.Equal(1.3f, Manager.minTime, 3);
	}

	[Fact]
	public void AFullStreakBarGivesALife()
	{
		ToPlaying();
		Assert.Equal(3, Manager.health);
		// BabyScore 20 fills the streak bar, and a second later health has gone from 3 to 4.
		Do("send GameManager BabyScore 20", "wait 1");
		Assert.Equal(4, Manager.health);
		Assert.NotNull(Find("oneUpText(Clone)"));
	}

	[Fact]
	public void DirtyWaterKillsTheCaughtBaby()
	{
		ToPlaying();
		// A baby landing in water that poop made dirty prints Dirty and scores nothing.
		Do("send GameManager emitBaby 1,0,0", "wait 0.1", "hit Poop(Clone) Clean", "hit Baby Dirty");
		Assert.Contains("Dirty", Output);
		Assert.Equal(0, Manager.currentScore);
		Assert.Null(Find("babyPoints(Clone)"));
	}

	[Theory]
	[InlineData(5, 5)]
	[InlineData(0, 1)]
	public void DropsCostLivesUntilGameOverAndTheScoreIsKept(int hiScoreBefore, int hiScoreAfter)
	{
		ToPlaying();
		PlayerPrefs.SetInt("HiScore", hiScoreBefore);
		// The one catch makes a score of 1, so a stored high score of 5 is kept and one of 0 is
		// raised to 1.
		Do("hit Baby Clean", "wait 2", "hit Baby ground");
		Assert.NotNull(Find("bloodSpray(Clone)"));
		Assert.NotNull(Find("deadBaby(Clone)"));
		Assert.Equal("babyX", Picture("health3"));
		// Three drops leave the game running; the fourth shows game over and logs the score.
		Do("wait 2", "hit Baby ground", "wait 2", "hit Baby ground");
		Assert.Null(Find("gameOverText(Clone)"));
		Do("wait 2", "hit Baby ground");
		Assert.NotNull(Find("gameOverText(Clone)"));
		Assert.Contains("analytics: logScore 1", Output);
		// A fifth drop after game over must print no exception. 0.7 seconds later the score screen
		// holds the saved score.
		Do("wait 2", "hit Baby ground");
		Assert.DoesNotContain("Exception", Output);
		Do("wait 0.7");
		Assert.NotNull(Find("SCORESCREEN(Clone)"));
		Assert.Equal(1, PlayerPrefs.GetInt("currentScore"));
		Assert.Equal(hiScoreAfter, PlayerPrefs.GetInt("HiScore"));
	}

	[Fact]
	public void AHitFlyerCrashesDroppingItsBabiesAndACoinThatGivesALife()
	{
		ToPlaying();
		Do("wait 12", "hit flyer(Clone) Baby");
		Assert.NotNull(Find("flames"));
		Assert.NotNull(Find("Baby(Clone)"));
		Assert.NotNull(Find("flyerExplosion(Clone)"));
		// The coin caught in clean water adds a life, taking health from 3 to 4. Eight more
		// AddHealth calls reach 10 rather than 12, so health stops at 10.
		Do("wait 0.1", "hit coin(Clone) Clean");
		Assert.Null(Find("coin(Clone)"));
		Assert.Equal(4, Manager.health);
		for (int i = 0; i < 8; i++) Do("send GameManager AddHealth");
		Assert.Equal(10, Manager.health);
		Do("wait 2");
		// Two seconds on, two dropped babies exist, and the crashed flyer is gone two seconds
		// after that.
		Assert.Equal(2, EngineHost.Objects.Count(baby => baby.name == "Baby(Clone)"));
		Do("wait 2");
		Assert.Null(Find("flyer(Clone)"));
	}

	[Fact]
	public void CatchEffectsRiseAndDieAndADroppedBabyFliesAndBleeds()
	{
		ToPlaying();
		Do("hit Baby Clean");
		// The catch points rise 25 units in half a second, checked to one decimal. They and the
		// catch splash are gone 1.1 seconds after the catch.
		float y = Find("babyPoints(Clone)").transform.position.y;
		Do("wait 0.5");
		Assert.Equal(y + 25, Find("babyPoints(Clone)").transform.position.y, 1);
		Assert.NotNull(Find("catchSplash(Clone)"));
		Do("wait 0.6");
		Assert.Null(Find("babyPoints(Clone)"));
		Assert.Null(Find("catchSplash(Clone)"));
		// A drop throws the dead baby upward at 50 to 200 and puts the blood spray at y -160. Each
		// ground hit of the dead baby leaves one blood object.
		Do("wait 1", "hit Baby ground", "wait 0.3");
		Assert.InRange(Find("deadBaby(Clone)").rigidbody.velocity.y, 50, 200);
		Assert.Equal(-160, Find("bloodSpray(Clone)").transform.position.y);
		Do("hit deadBaby(Clone) ground", "hit deadBaby(Clone) ground");
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("blood").Length);
	}

	[Fact]
	public void FiremenSwayWithTheirSpeed()
	{
		ToPlaying();
		// LEFT's script follows RIGHT. After a drag, its speed, leg animation speed, sound pitch
		// and trampoline turn have all moved off their rest values.
		var firemen = (rightGuyMove)Find("LEFT").GetComponent(typeof(rightGuyMove));
		Assert.Equal(Find("RIGHT"), firemen.follow);
		Do("drag LEFT 0");
		Assert.NotEqual(0, firemen.speed);
		Assert.NotEqual(1, firemen.ALegs.animation["idle"].speed);
		Assert.True(Find("LEFT").audio.pitch > 0.7f);
		Assert.NotEqual(Quaternion.identity, firemen.tramp.transform.localRotation);
	}
}
