/*
 * Handles title-screen taps by ray-picking each finger-down and acting on the picked object's
 * name. A start tap closes the iris, shows loading and, after a one-second coroutine, asks
 * SceneLoader for GAMESCENE. Leaderboard switches to FACEBOOKSCREEN at once, and review resets and
 * shows the rating prompt. The facebook and twitter taps open external pages in the browser. Start
 * resets time scale and opens the iris.
 */
using UnityEngine;
using System.Collections;

#pragma warning disable 109

[System.Serializable]
public class titleScreenTouchScript : MonoBehaviour
{
	public GameObject paper;
	public GameObject scoreText;
	public GameObject hiscoretext;
	public GameObject loading;
	public GameObject iris;
	public virtual GameObject PickObject( Vector2 screenPos )
	{
		Ray ray = Camera.main.ScreenPointToRay( screenPos );	
		RaycastHit hit = new RaycastHit();
		bool hitSomething = Physics.Raycast( ray, out hit );
		return hitSomething ? hit.collider.gameObject : null;
			
	}
	
	public virtual IEnumerator wait(int num)
	{
		yield return new WaitForSeconds(1);
		GameObject.Find("SceneLoader").SendMessage("LoadLevel","GAMESCENE");
	}
	
	public virtual void OnFingerDown( FingerDownEvent e )
	{
      		var finger = e.Finger;
      		var pos = e.Position;
      		GameObject picked = PickObject( pos );
		if( picked != null)
		{        
			print (picked.name);
			if(picked.name == "start")
			{
				iris.animation.Play("irisClose");
				loading.SetActiveRecursively(true);
				StartCoroutine(wait(2));
			}
			if(picked.name == "Leaderboard") GameObject.Find("SceneLoader").SendMessage("LoadLevel","FACEBOOKSCREEN");
			if(picked.name == "review")
			{
				EtceteraAndroid.resetAskForReview();
				EtceteraAndroid.askForReviewNow("Rate this game", "If you enjoyed this game please rate it!", false);
			}
		}
		// These two checks sit outside the null-checked block, so each repeats the null test
		// before reading the name.
		if(picked != null && picked.name == "facebook") Application.OpenURL ("http://www.facebook.com/pages/VELRORA/100000000000001");
		if(picked != null && picked.name == "twitter") Application.OpenURL ("http://twitter.com/velrora");
	}
		
	public virtual void Start()
	{
		// Time.timeScale is global and persists across scene loads, so it is set back to normal
		// speed here.
		Time.timeScale = 1;
		iris.animation.Play("irisOpen");
		loading.SetActiveRecursively(false);
		string message = "Please Review"; 
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void ShowPaper()
	{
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
