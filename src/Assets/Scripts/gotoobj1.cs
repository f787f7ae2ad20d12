/*
 * Pushes the object upward every frame and lets callers tint the glowObj material.
 */
using UnityEngine;

[System.Serializable]
public class gotoobj1 : MonoBehaviour
{
	public GameObject gotoobj;
	public GameObject glowObj;
	
	public virtual void  Start (){
	}
	
	public virtual void  Update (){
		// Lerp clamps its factor to 1, so above 5 ms per frame (0.0167*200 = 3.3 at 60 fps) the
		// object rises one full unit each frame.
		transform.position = Vector3.Lerp(transform.position, transform.position + Vector3.up, Time.deltaTime * 200);
	}
	public virtual void  SetColor ( Vector3 colr  ){
		// Tint alpha is 0.2 here; SetColorb sets an opaque main color.
		glowObj.renderer.material.SetColor("_TintColor", new Color(colr.x, colr.y, colr.z, 0.2f));
	}
	
	public virtual void  SetColorb ( Vector3 colr  ){
		glowObj.renderer.material.color = new Color(colr.x, colr.y, colr.z, 1);
	}
	public virtual void  Main (){}
}
