/*
 * Attaches no behaviour; Start, Update and Main are all empty.
 */
using UnityEngine;

#pragma warning disable 109

[System.Serializable]
public class right : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
	}
}
