/*
 * Eases the local position toward device tilt scaled by tiltMult, closing about 6×deltaTime of the
 * gap per frame.
 */
using UnityEngine;

#pragma warning disable 109

[System.Serializable]
public class tile : MonoBehaviour
{
	public float tiltMult = 0.0f;
	public Vector3 tiltLerp;
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		tiltLerp = Vector3.Lerp(tiltLerp,new Vector3(Input.acceleration.y * tiltMult,Input.acceleration.x * tiltMult), Time.deltaTime * 6);
		transform.localPosition = tiltLerp;
	}
	
	public virtual void Main()
	{
	}
}
