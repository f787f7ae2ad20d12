/*
 * Drives the game scene through Play's typed commands and checks what poop, bombs and rocks do,
 * the audio, menu, level, language and leaderboard buttons, and the rest of gameManager's
 * messages. Each test starts with ToPlaying or ToGameScene, then alternates Do commands with
 * asserts on found objects, played animations, pictures, texts, PlayerPrefs and printed output.
 * Waits are chosen to fall just before and just after each timed change. DragRightBy measures
 * movement, so the poop test can compare drag speed before, during and after the splat.
 */
using UnityEngine;
using Xunit;

// GAMESCENE, part 2: poop, bombs, sound, menus, level buttons, language, leaderboard, gameManager's messages.
public class GameMessageTests : Play
{
	/// <summary>
	/// Drags RIGHT a given distance from where it stands, lets it settle for half a second and
	/// returns how far it really moved along x. A slowed ambulance therefore gives a smaller value
	/// than a normal one.
	/// </summary>
	float DragRightBy(float distance)
	{
		float from = Find("RIGHT").transform.position.x;
		Do("drag RIGHT " + (from + distance), "wait 0.5");
		return Find("RIGHT").transform.position.x - from;
	}

	[Fact]
	public void PoopDirtiesTheWaterSplatsAndItsSplatMakesTheAmbulanceDizzy()
	{
		ToPlaying();
		Do("send GameManager emitBaby 1,0,0", "wait 0.1", "hit Poop(Clone) Clean");
		Assert.NotNull(Find("Dirty"));
		Assert.Equal("turnBrown", Playing("waterColor"));
		Assert.NotNull(Find("poopFumes(Clone)"));
		// Ten seconds later the water is found as Clean again, so the dirtying wears off.
		Do("wait 10");
		Assert.NotNull(Find("Clean"));
		float normal = DragRightBy(200);
		Do("send GameManager emitBaby 1,0,0", "wait 0.1", "hit Poop(Clone) ground", "hit poopSplat(Clone) RIGHT", "hit poopSplat(Clone) Baby");
		Assert.NotNull(Find("dizzy(Clone)"));
		Assert.Equal("headSpin", Playing("ambulance"));
		Assert.NotNull(Find("babyBlast(Clone)"));
		// Dragging back by 200 while the splat holds must cover less than 70% of the normal
		// distance, going left by at least 1. For a normal move of 200 that allows between 1 and
		// 140 units left.
		Assert.InRange(DragRightBy(-200), -normal * 0.7f, -1);
		Do("wait 2");
		// Two seconds on, a 200 drag again moves within 10% of the normal distance, so the
		// slowdown has ended.
		Assert.InRange(DragRightBy(200), normal * 0.9f, normal * 1.1f);
	}

	[Fact]
	public void BombsExplodeOnTheGroundInTheWaterOrLateAndTheBlastFreezes()
	{
		ToPlaying();
		// A bomb that hits the ground is gone within 0.3 seconds.
		Do("send GameManager emitBaby 2,0,0", "wait 0.1", "hit Bomb(Clone) ground", "wait 0.3");
		Assert.Null(Find("Bomb(Clone)"));
		Do("hit bombBlast(Clone) trampolineRigged", "hit bombBlast(Clone) RIGHT", "hit bombBlast(Clone) Baby");
		Assert.Equal("hurta", Playing("ultrafiremanA"));
		Assert.Equal("default", Playing("ambulanceAttach"));
		Assert.NotNull(Find("babyBlast(Clone)"));
		Do("drag LEFT 0");
		// The drag toward x 0 leaves LEFT at -150, so the blast hit keeps the firemen from
		// following the finger.
		Assert.Equal(-150, Find("LEFT").transform.position.x);
		// In the water a bomb lasts past 1.8 seconds after the hit and is gone by 2.1. One that
		// hits nothing still exists 14.8 seconds after it is thrown and is gone by 15.1.
		Do("send GameManager emitBaby 2,0,0", "wait 0.1", "hit Bomb(Clone) Clean", "wait 1.8");
		Assert.NotNull(Find("Bomb(Clone)"));
		Do("wait 0.3");
		Assert.Null(Find("Bomb(Clone)"));
		Do("send GameManager emitBaby 2,0,0", "wait 14.8");
		Assert.NotNull(Find("Bomb(Clone)"));
		Do("wait 0.3");
		Assert.Null(Find("Bomb(Clone)"));
		// Type 3 throws a rock, and its hit on RIGHT spins the ambulance's head and leaves an
		// explosion.
		Do("send GameManager emitBaby 3,0,0", "wait 0.1", "hit Rock(Clone) RIGHT");
		Assert.Equal("headSpin", Playing("ambulance"));
		Assert.NotNull(Find("rockExplosion(Clone)"));
	}

	[Fact]
	public void TheAudioButtonSwitchesSoundAndMusic()
	{
		ToGameScene();
		// The wait lets the button's change show. Afterwards the audio pref is 0, the speaker
		// picture is off and the music has stopped, and a PlaySound call makes no sound object.
		Do("tap audioButton", "wait 1.1");
		Assert.Equal(0, PlayerPrefs.GetInt("audio"));
		Assert.Equal("speakerOff", Picture("audioButton"));
		Assert.False(Find("music").audio.isPlaying);
		Do("send GameManager PlaySound 2,1,1");
		Assert.Null(Find("soundObj(Clone)"));
		// The second tap turns sound back on at once: the same PlaySound now makes a sound object
		// whose clip is sound2.
		Do("tap audioButton", "send GameManager PlaySound 2,1,1");
		Assert.Equal(1, PlayerPrefs.GetInt("audio"));
		Assert.Equal("speakerOn", Picture("audioButton"));
		Assert.True(Find("music").audio.isPlaying);
		Assert.Equal("sound2", Find("soundObj(Clone)").audio.clip.name);
	}

	[Fact]
	public void MenusPauseReloadLeaveAndEscapeQuits()
	{
		ToPlaying();
		Do("tap menu");
		Assert.Equal(0, Time.timeScale);
		Do("tap pauseMenu");
		Assert.Equal(1, Time.timeScale);
		// A finger put down on the ambulance's screen point starts a right drag, and pausing must
		// end it, so no drag stays stuck across the pause.
		EngineHost.FingerDown(Game.ScreenPoint(Find("RIGHT").transform.position));
		Assert.True(Manager.rightDragging);
		Do("pause");
		Assert.False(Manager.rightDragging);
		Do("tap nextLevel", "wait 0.1");
		// Splitting on the text and subtracting one counts its occurrences. Here that is two
		// game-scene loads: the first from the title and the second from nextLevel.
		Assert.Equal(2, Output.Split("LOADING: GAMESCENE").Length - 1);
		Do("tap restart", "wait 0.1", "tap mainMenu");
		Assert.NotNull(Find("TITLESCREEN(Clone)"));
		// Escape on the title only sets the quit flag that QuitAsked reads; no scene is loaded for
		// it.
		Do("tap start", "wait 1.2", "key escape");
		Assert.True(EngineHost.QuitAsked);
		Do("tap quitgame");
		// Three title loads: the first at start-up, then mainMenu, then quitgame.
		Assert.Equal(3, Output.Split("LOADING: TITLESCREEN").Length - 1);
	}

	[Fact]
	public void LevelButtonsLoadALevelOrSayItDoesNotExist()
	{
		ToPlaying();
		// After Dead the level menu shows. Tapping 2 names a level that does not exist, so only
		// the message changes and no level is made.
		Do("send GameManager Dead", "wait 1.1", "tap 2");
		Assert.Equal("level 2 does not exist", Text("levelSelectText"));
		Assert.Null(Find("level1(Clone)"));
		Do("tap 1");
		Assert.NotNull(Find("level1(Clone)"));
		Assert.Null(Find("menuScene(Clone)"));
	}

	[Fact]
	public void ALanguagePickedInTheMenuShowsSceneZeroInIt()
	{
		ToPlaying();
		// Time is held at 0 while the language list is open. Picking 3 gives a Spanish title and 7
		// a Korean one, and each pick closes the list.
		Do("tap languageMenu");
		Assert.NotNull(Find("languages"));
		Assert.Equal(0, Time.timeScale);
		Do("tap 3", "wait 0.1");
		Assert.Null(Find("languages"));
		Assert.Equal("Jugar", Text("menuTitle"));
		Do("tap languageMenu", "tap 7", "wait 0.1");
		Assert.Equal("시작", Text("menuTitle"));
	}

	[Fact]
	public void TheLeaderboardOpensClosesWithoutPhotosAndPostsTheScore()
	{
		ToPlaying();
		// One button both opens and closes the leaderboard, and the photo slots come and go with
		// it. Posting after one catch prints a score of 1.
		Do("tap loadleaderboards");
		Assert.NotNull(Find("fbleaderboards"));
		Assert.NotNull(Find("fbPhoto1"));
		Do("tap loadleaderboards");
		Assert.Null(Find("fbleaderboards"));
		Assert.Null(Find("fbPhoto1"));
		Do("hit Baby Clean", "tap postScore");
		Assert.Contains("facebook: postScore 1", Output);
	}

	[Fact]
	public void GameManagerAnswersItsOtherMessages()
	{
		ToPlaying();
		// LevelUp then LevelDown returns to difficulty 0 without fire1. The step down also leaves
		// no Baby and a bomb blast in the scene.
		Do("send GameManager LevelUp", "send GameManager LevelDown");
		Assert.Equal(0, Manager.difficultyLevel);
		Assert.Null(Find("fire1"));
		Assert.Null(Find("Baby"));
		Assert.NotNull(Find("bombBlast(Clone)"));
		Do("send GameManager AddTime 5");
		Assert.Equal(95, Manager.gameTimer);
		Assert.Equal("default", Playing("timeDisplay"));
		// An angel made at 0,10,20 has risen above y 20 half a second later.
		Do("send GameManager makeAngel 0,10,20", "wait 0.5");
		Assert.True(Find("angel(Clone)").transform.position.y > 20);
		// With 1 as the middle value, the new baby starts exactly at emitSpot1.
		Do("send GameManager emitBaby 0,1,0");
		Assert.Equal(Find("emitSpot1").transform.position, Find("Baby(Clone)").transform.position);
		Do("wait 1.1", "send GameManager coinSounds 3", "wait 0.5");
		Assert.Equal(3, GameObject.FindGameObjectsWithTag("sound").Length);
		// The announcement shows the given text and is gone within 1.6 seconds.
		Do("send GameManager Announceb hello");
		Assert.Equal("hello", Text("announce(Clone)"));
		Do("wait 1.6");
		Assert.Null(Find("announce(Clone)"));
		// WaitAndReset brings back the level menu between 1.9 and 2.1 seconds later.
		Do("send GameManager WaitAndReset", "wait 1.9");
		Assert.Null(Find("menuScene(Clone)"));
		Do("wait 0.2");
		Assert.NotNull(Find("menuScene(Clone)"));
		// Dead after a level was picked returns to the menu and removes that level.
		Do("tap 1", "send GameManager Dead", "wait 1.1");
		Assert.NotNull(Find("menuScene(Clone)"));
		Assert.Null(Find("level1(Clone)"));
	}
}
