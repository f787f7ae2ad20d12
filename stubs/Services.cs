// Stand-ins for the scripts of the three objects that belong to outside services and that the game finds by
// name: `chartboost` (ads), `ui` (Facebook) and `!_DO_NOT_DESTROY` (analytics). Each prints what it is asked.
using UnityEngine;

public class AdsStandIn : MonoBehaviour
{
	public void hasInterstitial() => print("ads: hasInterstitial");

	// There is no ad to show here: the interstitial closes at once and the game goes on, as after a real ad.
	public void showInterstitial()
	{
		print("ads: showInterstitial (no ad, closed)");
		GameObject.Find("SceneLoader").SendMessage("LoadLevel", "GAMESCENE");
	}
}

public class FacebookUIStandIn : MonoBehaviour
{
	public void InvitePlayer() => print("facebook: InvitePlayer");
	public void PostScoreToWall(int score) => print("facebook: PostScoreToWall " + score);
	public void postScore(int score) => print("facebook: postScore " + score);
}

public class AnalyticsStandIn : MonoBehaviour
{
	public void logLaunch() => print("analytics: logLaunch");
	public void logScore(int score) => print("analytics: logScore " + score);
}
