/*
 * Gives this object's rigidbody a single push of the inspector-set force when the script starts.
 */
using UnityEngine;

#pragma warning disable 109

[System.Serializable]
public class addForce : MonoBehaviour
{
	public Vector3 force = new Vector3();
	public virtual void Start()
	{
		rigidbody.AddForce(force);
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
	}
}
