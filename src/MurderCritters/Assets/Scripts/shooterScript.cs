/*
 * Relays Hide and Show to GameManager as invincible messages carrying 1 and 0 respectively.
 */
using UnityEngine;

#pragma warning disable 109

[System.Serializable]
public class shooterScript : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Hide()
	{
		GameObject.Find("GameManager").SendMessage("invincible",1);
	}
	
	public virtual void Show()
	{
		GameObject.Find("GameManager").SendMessage("invincible",0);
	}
	
	public virtual void Main()
	{
	}
}
