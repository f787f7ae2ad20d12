using UnityEngine;

/// <summary>
/// Every method is empty, so attaching this adds no behavior.
/// </summary>
[System.Serializable]
public class rock : MonoBehaviour
{
	
	public virtual void  Start (){}
	
	// Update is called once per frame
	public virtual void  Update (){ //falling rock man script
		
	}
	public virtual void  Main (){}
}
