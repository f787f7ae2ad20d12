/*
 * Plays the object's default animation whenever something sends it Pop.
 */
using UnityEngine;

#pragma warning disable 109

[System.Serializable]
public class pop : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Pop()
	{
		animation.Play();
	}
	
	public virtual void Main()
	{
	}
}
