using UnityEngine;


#pragma warning disable 109

[System.Serializable]
public class poopScript : MonoBehaviour
{
	public GameObject gameManager;
	public virtual void Start()
	{
		this.gameManager = GameObject.Find("GameManager");
	}	
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "ambulence")
		gameManager.SendMessage("hitAmbulance");
		
		if (other.tag == "Player")
		gameManager.SendMessage("hitPlayer");
		if (other.name == "Baby" || other.name == "waterBaby" )
		{
			float z = other.transform.position.x;
			float x = 7;
			Vector3 trans = new Vector3(x,z , other.transform.position.y + 2);
			gameManager.SendMessage("makeExplosion",trans);
			gameManager.SendMessage("MinusBaby");
			Destroy(other.gameObject);
		}
		if (other.name == "Poop")		
		{
			float z = other.transform.position.x;
			float x = 5;
			Vector3 trans = new Vector3(x,z , other.transform.position.y + 2);
			gameManager.SendMessage("makeExplosion",trans);
			gameManager.SendMessage("MinusBaby");
			Destroy(other.gameObject);
		}
		
	}
		
	public virtual void Main()
	{
	}
}
