/*
 * On Start, sends hasInterstitial to every script on this same game object.
 */
using UnityEngine;

#pragma warning disable 109

[System.Serializable]
public class showad : MonoBehaviour
{
	public virtual void Start()
	{
		gameObject.SendMessage("hasInterstitial");
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
	}
}
