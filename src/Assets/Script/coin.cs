/*
 * Pickup hit by an object tagged ambulence, Player or catch: spawns stars, asks GameManager to
 * play a sound and add health, then removes itself.
 */
using UnityEngine;

public class coin : MonoBehaviour {

public GameObject stars;
public int timeScore;

public void Start () {

	
	
}

public void Update () {

}

public void OnCollisionEnter (Collision obj) {
	
	print(""+ obj.gameObject.tag);
	
	if (obj.gameObject.tag=="ambulence" || obj.gameObject.tag == "Player" || obj.gameObject.tag == "catch"){		

		Instantiate (stars, transform.position, Quaternion.identity);
		GameObject.Find("GameManager").SendMessage("PlaySound", new Vector3 (2, 1, 1));

				GameObject.Find("GameManager").SendMessage("AddHealth");

		
		Destroy(gameObject);
	}
}

}
