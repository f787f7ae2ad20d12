/*
 * Makes the object drift toward obj every frame and lets callers tint the glowObj material.
 */
using UnityEngine;

[System.Serializable]
public class gotoobj : MonoBehaviour
{
	public GameObject obj;
	public GameObject glowObj;
	
	public virtual void  Start (){
	}
	
	public virtual void  Update (){
		// Covers deltaTime*0.5 of the remaining gap each frame, about 0.8% at 60 fps, so the
		// approach slows as it nears.
		transform.position = Vector3.Lerp(transform.position, obj.transform.position, Time.deltaTime * 0.5f);
	}
	public virtual void  SetColor ( Vector3 colr  ){
		// Tints at 30% alpha; SetColorb sets the main color fully opaque instead.
		glowObj.renderer.material.SetColor("_TintColor", new Color(colr.x, colr.y, colr.z, 0.3f));
	}
	
	public virtual void  SetColorb ( Vector3 colr  ){
		glowObj.renderer.material.color = new Color(colr.x, colr.y, colr.z, 1);
	}
	public virtual void  Main (){}
}
