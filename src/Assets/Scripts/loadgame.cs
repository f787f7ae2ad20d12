/*
 * Plays an iris-open animation, then after about two seconds closes the iris and asks the
 * SceneLoader object to load the title screen.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class loadgame : MonoBehaviour
{
	public float timer;
	public bool loaded;
	public GameObject loading;
	public GameObject iris;
	
	public virtual void  Start (){
		iris.animation.Play("irisOpen");
		// Kept across scene loads so the wipe can finish.
		DontDestroyOnLoad(transform.gameObject);
	}
	
	
	public virtual void  Update (){
		timer += Time.deltaTime;
		if(timer > 2 && !loaded){
			loaded = true;
		}
		if(loaded){
			// Waits while a level is loading.
			if (Application.isLoadingLevel)
				return;
			StartCoroutine(irisWipe());
		}
	}
	
	
	public virtual IEnumerator irisWipe (){
		iris.animation.Play("irisClose");
		yield return new WaitForSeconds(1);
		GameObject.Find("SceneLoader").SendMessage("LoadLevel", "TITLESCREEN");
		Destroy(this.gameObject);
	}
	public virtual void  Main (){}
}
