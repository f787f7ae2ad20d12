/*
 * Handles taps on the leaderboard screen: each finger-down is ray-picked against colliders and
 * acted on by the picked object's name. A restart tap closes the iris and, after a one-second
 * coroutine, changes level. AddScore and Post forward invite and wall-post requests to the object
 * named ui. Start opens the iris.
 */
using UnityEngine;
using System.Collections;

#pragma warning disable 109

[System.Serializable]
public class facebookTouchScript : MonoBehaviour
{
	public GameObject paper;
	public GameObject scoreText;
	public GameObject hiscoretext;
	public GameObject iris;
	/// <summary>
	/// Casts a ray from the main camera through the screen point and returns the first collider's
	/// object, or null on a miss.
	/// </summary>
	public virtual GameObject PickObject( Vector2 screenPos )
	{
		Ray ray = Camera.main.ScreenPointToRay( screenPos );	
		RaycastHit hit = new RaycastHit();
		bool hitSomething = Physics.Raycast( ray, out hit );
		return hitSomething ? hit.collider.gameObject : null;
			
	}
	
	/// <summary>
	/// The one-second wait gives the iris-close animation started just before it time to run before
	/// the level changes.
	/// </summary>
	public virtual IEnumerator wait()
	{
		yield return new WaitForSeconds(1);
		Application.LoadLevel(1);
		GameObject.Find("SceneLoader").SendMessage("LoadLevel","TITLESCREEN");
	}
	public virtual void OnFingerDown(FingerDownEvent e )
	{
      		var finger = e.Finger;
      		var pos = e.Position;
      		GameObject picked = PickObject( pos );
		if( picked != null)
		{        
			print (picked.name);
			if(picked.name == "restart"){
				 iris.animation.Play("irisClose");
				StartCoroutine(wait());}
			
			 if(picked.name == "AddScore") GameObject.Find("ui").SendMessage("InvitePlayer");
			// PlayerPrefs.GetInt returns 0 when no HiScore has been saved, so 0 is posted then.
			if(picked.name == "Post") GameObject.Find("ui").SendMessage("PostScoreToWall",PlayerPrefs.GetInt("HiScore"));
		}
	}
	
	public virtual void Start()
	{
		iris.animation.Play("irisOpen");
		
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
