/*
 * Pins the object to a fixed height every frame, leaving its x and z unchanged.
 */
using UnityEngine;

[System.Serializable]
public class gotofloor : MonoBehaviour
{
	public  float height;
	
	public virtual void  Start (){
	}
	
	public virtual void  Update (){
		Vector3 pos = transform.position;
		transform.position = new Vector3(pos.x, height, pos.z);
	}
	public virtual void  Main (){}
}
