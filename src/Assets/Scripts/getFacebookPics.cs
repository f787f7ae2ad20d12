/*
 * Holds only configuration fields: a picture URL prefix and postfix, a target GUI texture and a
 * retrieval flag.
 */
using UnityEngine;
using System;

[System.Serializable]
public class getFacebookPics : MonoBehaviour
{
	public object fbURL;
	public string urlPrefix = "http://graph.facebook.com/";
	public string urlPostfix = "/picture?type=small";
	public GUITexture facebookTexture;
	public bool retrievingProfilePicture;
	
	public virtual void  Main (){
		
	}
}
