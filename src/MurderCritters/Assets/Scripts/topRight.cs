/*
 * Places the object at the screen's top-right corner, 10 units in front of gameCam, on Start.
 */
using UnityEngine;

#pragma warning disable 109

[System.Serializable]
public class topRight : MonoBehaviour
{
	public GameObject gameCam;
	public virtual void Start()
	{
		// Scaling by .01 and then by 100 gives back the screen size; for example 1280 becomes
		// 12.8, then 1280 again.
		float screenWidth = (Screen.width * .01f);
		float screenHeight = (Screen.height * .01f);
		Vector3 topRight = gameCam.camera.ScreenToWorldPoint(new Vector3(screenWidth*100, screenHeight *100, 10f));
		transform.position = topRight;
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
	}
}
