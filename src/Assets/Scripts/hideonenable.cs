/*
 * Deactivates its object and all children as soon as it is enabled.
 */
using UnityEngine;

[System.Serializable]
public class hideonenable : MonoBehaviour
{
	public virtual void  OnEnable (){
		gameObject.SetActiveRecursively(false);
	}
	public virtual void  Update (){
	}
	public virtual void  Main (){}
}
