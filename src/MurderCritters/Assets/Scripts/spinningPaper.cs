/*
 * Drives the results screen. Start hides the loading text, iris and paper, then shows the saved
 * currentScore. It picks a message and a sound clip by score band, plays the clip, and starts a
 * coroutine that counts plays and may ask for a review. Taps are ray-picked and acted on by the
 * picked object's name. The outcomes are restart with an interstitial, a review prompt, the title
 * screen or the leaderboard screen. ShowPaper reveals the paper when another script sends that
 * message.
 */
using UnityEngine;
using System.Collections;

#pragma warning disable 109

[System.Serializable]
public class spinningPaper : MonoBehaviour
{
	public GameObject paper;
	public GameObject msgText;
	public AudioClip[] sounds;
	public GameObject scoreText;
	public GameObject hiscoretext;
	public GameObject loadingtext;
	public GameObject iris;
	public virtual GameObject PickObject( Vector2 screenPos )
	{
		Ray ray = Camera.main.ScreenPointToRay( screenPos );	
		RaycastHit hit = new RaycastHit();
		bool hitSomething = Physics.Raycast( ray, out hit );
		return hitSomething ? hit.collider.gameObject : null;
			
	}
	
	/// <summary>
	/// Sends showInterstitial to the object named chartboost.
	/// </summary>
	public virtual void wait(int num)
	{
		GameObject.Find("chartboost").SendMessage("showInterstitial");
	}
	
	/// <summary>
	/// The play count is saved before the two-second wait, so it grows even if this screen goes
	/// away during the wait. From the third play on, a review is requested. On plays 10, 20 and 30
	/// the prompt state is reset first, so for example play 10 resets and then asks.
	/// </summary>
	public virtual IEnumerator waitb()
	{
		int plays = PlayerPrefs.GetInt("plays") + 1;
		PlayerPrefs.SetInt("plays",plays);
		yield return new WaitForSeconds(2);
		if(plays >= 3)
		{
			if(plays == 10 || plays == 20 || plays == 30 )
			EtceteraAndroid.resetAskForReview();
			EtceteraAndroid.askForReviewNow("Rate this game", "If you enjoyed this game please rate it!", false);
		}
	}
	
	public virtual void OnFingerDown( FingerDownEvent e )
	{
      		var finger = e.Finger;
      		var pos = e.Position;
      		GameObject picked = PickObject( pos );
		print ("hoi");
		if( picked != null)
		{        
			print (picked.name);
			if(picked.name == "restart")
			{
				iris.animation.Play("irisClose");
				loadingtext.SetActiveRecursively(true);
				wait(3);
			}
			if(picked.name == "review")
			{
				EtceteraAndroid.resetAskForReview();
				EtceteraAndroid.askForReviewNow("Rate this game", "If you enjoyed this game please rate it!", false);
			}
		
			if(picked.name == "main")
			{
				iris.animation.Play("irisClose");
				loadingtext.SetActiveRecursively(true);
				GameObject.Find("SceneLoader").SendMessage("LoadLevel","TITLESCREEN");
			}
			if(picked.name == "Leaderboard")
			{
				iris.animation.Play("irisClose");
				loadingtext.SetActiveRecursively(true);
				GameObject.Find("SceneLoader").SendMessage("LoadLevel","FACEBOOKSCREEN");
			}
		}
	}
	
	public virtual void Start()
	{
		loadingtext.SetActiveRecursively(false);
		iris.SetActiveRecursively(false);
		paper.SetActiveRecursively(false);
		int score = PlayerPrefs.GetInt("currentScore" );
		int hiscore = PlayerPrefs.GetInt("HiScore");
		((TextMesh)scoreText.GetComponent(typeof(TextMesh))).text = string.Empty + score;
		// Bands are below 20, 20–39, 40–79, 80–99, 100–149 and 150–199, mapping to sounds[0]
		// through sounds[5]. For example, a score of 85 takes sounds[3] and AWESOME!!!. The
		// 150–199 band needs sounds to hold at least six clips.
		if(score < 20)
		{
			audio.clip = sounds[0];
			((TextMesh)msgText.GetComponent(typeof(TextMesh))).text = "TRY HARDER!";		
		}
		else if(score >= 20 && score < 40)
		{
			audio.clip = sounds[1];
			((TextMesh)msgText.GetComponent(typeof(TextMesh))).text = "NOT BAD";				
		}
		else if(score >= 40 && score < 80)
		{
			audio.clip = sounds[2];
			((TextMesh)msgText.GetComponent(typeof(TextMesh))).text = "PRETTY GOOD!";						
		}
		else if(score >= 80 && score < 100)
		{
			audio.clip = sounds[3];
			((TextMesh)msgText.GetComponent(typeof(TextMesh))).text = "AWESOME!!!";								
		}
		else if(score >= 100 && score < 150)
		{
			audio.clip = sounds[4];
			((TextMesh)msgText.GetComponent(typeof(TextMesh))).text = "INCREDIBLE!!!";										
		}else if(score >= 150 && score < 200)
		{
			audio.clip = sounds[5];
			((TextMesh)msgText.GetComponent(typeof(TextMesh))).text = "GODLIKE!!!!";										
		}
		audio.Play();
		StartCoroutine(waitb());
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void ShowPaper()
	{
		paper.SetActiveRecursively(true);
	}
	
	public virtual void OnDisable()
	{
	}
	
	public virtual void OnEnable()
	{
	}
	
	public virtual void Main()
	{
	}
}
