/*
 * While a collider tagged bullet stays in this trigger, it is pushed every physics step by (x, y)
 * along its own local axes.
 */
using UnityEngine;

#pragma warning disable 109

[System.Serializable]
public class windField : MonoBehaviour
{
	public float x = 0.0f;
	public float y = 0.0f;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnTriggerStay(Collider obj)
	{
		if(obj.tag == "bullet")
		obj.rigidbody.AddRelativeForce(new Vector3(x,y,0));
	}
	
	public virtual void Main()
	{
	}
}
