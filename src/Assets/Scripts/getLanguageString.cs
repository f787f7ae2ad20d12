/*
 * Once at start, replaces this object's TextMesh text with the LanguageManager text for the key in
 * txt.
 */
using UnityEngine;

[System.Serializable]
public class getLanguageString : MonoBehaviour
{
	public string txt;
	
	public virtual void  Start (){
		if(txt != null){
			((TextMesh)(gameObject.GetComponent(typeof(TextMesh)))).text = LanguageManager.GetText(txt);
		}
	}
	public virtual void  Update (){
	}
	public virtual void  Main (){}
}
