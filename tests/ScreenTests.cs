/*
 * Walks the screens outside the game: start-up through the loading screen to the title, the
 * title's buttons, the score screen's texts, its ad and play counting, and the Facebook screen.
 * Each test begins from a fresh start-up and checks printed calls and iris animations.
 * ToScoreScreen seeds PlayerPrefs after the title has loaded, so the score screen reads the seeded
 * values.
 */
using UnityEngine;
using Xunit;

public class ScreenTests : Play
{
	[Fact]
	public void StartUpLoadsTheLoadingScreenThenTheTitle()
	{
		// After one second the ad and Facebook set-up have printed and the iris is opening. By 2.2
		// seconds it is closing, and by 3.2 the title has replaced the loading screen.
		Do("wait 1");
		Assert.Contains("ads: hasInterstitial", Output);
		Assert.Contains("FacebookCombo.init", Output);
		Assert.Equal("irisOpen", Playing("iris"));
		Do("wait 1.2");
		Assert.Equal("irisClose", Playing("iris"));
		Assert.Null(Find("TITLESCREEN(Clone)"));
		Do("wait 1");
		Assert.NotNull(Find("TITLESCREEN(Clone)"));
		Assert.Null(Find("LOADINGSCREEN(Clone)"));
	}

	[Fact]
	public void TitleStartClosesTheIrisAndLoadsTheGame()
	{
		Do("wait 3.2", "tap start");
		Assert.Equal("irisClose", Playing("iris"));
		Assert.NotNull(Find("loading"));
		// The game scene appears between 0.9 and 1.1 seconds after start.
		Do("wait 0.9");
		Assert.Null(Find("GAMESCENE(Clone)"));
		Do("wait 0.2");
		Assert.NotNull(Find("GAMESCENE(Clone)"));
	}

	[Fact]
	public void TitleButtonsAskReviewOpenPagesAndTheLeaderboard()
	{
		// Tapping the iris must print nothing containing iris.
		Do("wait 3.2", "tap iris");
		Assert.DoesNotContain("iris", Output);
		Do("tap review", "tap facebook", "tap twitter");
		Assert.Contains("EtceteraAndroid.askForReviewNow", Output);
		Assert.Contains("Application.OpenURL http://www.facebook.com/", Output);
		Assert.Contains("Application.OpenURL http://twitter.com/velrora", Output);
		Do("tap Leaderboard");
		Assert.NotNull(Find("FACEBOOKSCREEN(Clone)"));
		Assert.Null(Find("TITLESCREEN(Clone)"));
	}

	void ToScoreScreen(int score, int plays)
	{
		Do("wait 3.2");
		PlayerPrefs.SetInt("currentScore", score);
		PlayerPrefs.SetInt("HiScore", 150);
		PlayerPrefs.SetInt("plays", plays);
		// The prefs are written after the title has loaded, and then the score screen is loaded by
		// message, so it reads them when it starts.
		Do("send SceneLoader LoadLevel SCORESCREEN", "wait 0.1");
	}

	[Fact]
	public void ScoreScreenShowsTheScoreCountsPlaysAndRestartsThroughTheAd()
	{
		ToScoreScreen(45, 2);
		Assert.Equal("45", Text("scoreText"));
		Assert.Equal("PRETTY GOOD!", Text("msgText"));
		Assert.Equal("prettyGood", Find("SCORESCREEN(Clone)").audio.clip.name);
		Assert.Equal("150", Text("hiscoretext"));
		Assert.Null(Find("paper"));
		// The paper shows after a second. After two seconds the play count goes from 2 to 3 and
		// the ask is printed.
		Do("wait 1");
		Assert.NotNull(Find("paper"));
		Do("wait 1");
		Assert.Equal(3, PlayerPrefs.GetInt("plays"));
		Assert.Contains("askForReviewNow", Output);
		GameObject iris = ((spinningPaper)Find("SCORESCREEN(Clone)").GetComponent(typeof(spinningPaper))).iris;
		Do("tap restart");
		Assert.Equal("irisClose", EngineHost.Playing(iris));
		Assert.Contains("ads: showInterstitial", Output);
		Assert.NotNull(Find("GAMESCENE(Clone)"));
	}

	[Theory]
	[InlineData(19, "TRY HARDER!")]
	[InlineData(20, "NOT BAD")]
	[InlineData(80, "AWESOME!!!")]
	[InlineData(100, "INCREDIBLE!!!")]
	[InlineData(199, "GODLIKE!!!!")]
	public void ScoreBandsPickTheMessageAndNoReviewBeforeTheThirdPlay(int score, string message)
	{
		// Scores 19 and 20 fall on either side of one band edge.
		ToScoreScreen(score, 0);
		Assert.Equal(message, Text("msgText"));
		// From 0 plays the count only reaches 1, so the only ask printed is the tap's: one
		// occurrence, two pieces.
		Do("wait 2.1", "tap review");
		Assert.Equal(1, PlayerPrefs.GetInt("plays"));
		Assert.Equal(2, Output.Split("askForReviewNow").Length);
	}

	[Fact]
	public void ScoreScreenGoesToTheTitleOrTheLeaderboard()
	{
		ToScoreScreen(10, 0);
		Do("tap main");
		Assert.NotNull(Find("TITLESCREEN(Clone)"));
		ToScoreScreen(10, 0);
		Do("tap Leaderboard");
		Assert.NotNull(Find("FACEBOOKSCREEN(Clone)"));
	}

	[Fact]
	public void FacebookScreenInvitesPostsTheHiScoreAndGoesBack()
	{
		Do("wait 3.2", "tap Leaderboard");
		// The high score set after the screen opens is the one posted.
		PlayerPrefs.SetInt("HiScore", 77);
		Do("tap AddScore", "tap Post");
		Assert.Contains("facebook: InvitePlayer", Output);
		Assert.Contains("facebook: PostScoreToWall 77", Output);
		Do("tap restart");
		Assert.Equal("irisClose", Playing("iris"));
		// Within 1.1 seconds of restart the title is back, and the kept objects have survived the
		// load.
		Do("wait 1.1");
		Assert.NotNull(Find("TITLESCREEN(Clone)"));
		Assert.Null(Find("FACEBOOKSCREEN(Clone)"));
		Assert.NotNull(Find("SceneLoader"));
		Assert.NotNull(Find("ui"));
		Assert.NotNull(Find("chartboost"));
	}
}
