/*
 * Routes trigger hits to the object named GameManager, looked up on Start, so a hit before Start
 * has run finds no manager. Tagged ambulance and player hits send explosion-specific messages.
 * Objects named Baby, waterBaby or Poop cause an explosion message and a MinusBaby message, and
 * are then destroyed. The checks are separate ifs, so one collider can match both a tag and a
 * name.
 */
using UnityEngine;

#pragma warning disable 109

[System.Serializable]
public class bombScript : MonoBehaviour
{
	public GameObject gameManager;
	public virtual void Start()
	{
		this.gameManager = GameObject.Find("GameManager");
	}	
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "ambulence")
		gameManager.SendMessage("hitAmbulanceExplosion");
		
		if (other.tag == "Player")
		gameManager.SendMessage("hitPlayerExplosion");
		if (other.name == "Baby" || other.name == "waterBaby" )
		{
			// Packs 7 first, then the hit object's x and its y raised by 2; makeExplosion decides
			// what these mean.
			Vector3 info = new Vector3(7, other.transform.position.x, other.transform.position.y + 2);
			gameManager.SendMessage("makeExplosion",info);
			gameManager.SendMessage("MinusBaby");
			Destroy(other.gameObject);
		}
		if (other.name == "Poop")		
		{
			Vector3 info = new Vector3(5, other.transform.position.x, other.transform.position.y + 2);
			gameManager.SendMessage("makeExplosion",info);
			gameManager.SendMessage("MinusBaby");
			Destroy(other.gameObject);
		}
		
	}
		
	public virtual void Main()
	{
	}
}
