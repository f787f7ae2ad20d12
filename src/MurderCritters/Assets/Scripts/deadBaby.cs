/*
 * Launches the object on Start with a random sideways and upward velocity and a random spin, so
 * each instance flies off differently.
 */
using UnityEngine;

#pragma warning disable 109

[System.Serializable]
public class deadBaby : MonoBehaviour
{
	public virtual void Start()
	{
		int dir = Random.Range(-100,100);
		int spin = Random.Range(-100,100);
		int force = Random.Range(50,200);
		rigidbody.velocity =new Vector3(dir,force,0); 
		rigidbody.AddTorque(new Vector3(dir,force,spin));
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
	}
}
