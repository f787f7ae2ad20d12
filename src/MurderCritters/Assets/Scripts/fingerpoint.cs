using UnityEngine;

#pragma warning disable 109

[System.Serializable]
public class fingerpoint : MonoBehaviour
{
	public int fingerNum = 0;
	
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnEnable()
	{
	}
	
	public virtual void OnDisable()
	{
	}
	
	/// <summary>
	/// Keeps this object one unit past the near clip plane, under the finger.
	/// </summary>
	public virtual void OnFingerDown(FingerDownEvent e)
	{
		var finger = e.Finger;
		var pos = e.Position;
		
		// transform the 2D screen position to 3D world position...
		transform.position = Camera.main.ScreenToWorldPoint( new Vector3( pos.x, pos.y, Camera.main.nearClipPlane + 1 ) );
	}
	
	public virtual void OnFingerUp(FingerUpEvent e)
	{
		var finger = e.Finger;
		var pos = e.Position;
		
		// move us far away so we don't mess up and shoot the ceiling
		transform.position = new Vector3(10000,100000,100000);
	}
	
	public virtual void OnFingerMove(FingerMotionEvent e)
	{
		var finger = e.Finger;
		var pos = e.Position;
		
		// Same mapping as on finger down, so the object follows the finger while dragging.
		transform.position = Camera.main.ScreenToWorldPoint( new Vector3( pos.x, pos.y, Camera.main.nearClipPlane + 1 ) );
	}
	
	public virtual void Main()
	{
	}
}
