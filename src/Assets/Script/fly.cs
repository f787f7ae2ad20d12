/*
 * Flying carrier that reacts to a rock entering its trigger. It flings the rock upward, ignites,
 * and is pushed by deathForce each physics step. Through GameManager it spawns a coin, an
 * explosion, a sound and babies.
 */
using UnityEngine;
using System.Collections;

public class fly : MonoBehaviour {

public int numBabies;
public bool crashing;
public GameObject flames;
public Vector3 deathForce;
public Vector3 pushForce;
public bool hide;
public GameObject hideObj;
public int objValue;
public GameObject gameManager;

public void Start () {
	gameManager = GameObject.Find("GameManager");
rigidbody.velocity = pushForce;
flames.SetActiveRecursively(false);
}

public void FixedUpdate () {
if (crashing) rigidbody.AddForce(deathForce);
}

public void OnTriggerEnter(Collider obj) {
	// The crashing flag makes this run only on the first rock hit.
	if (obj.tag == "rock" && !crashing)
	{
	
	obj.rigidbody.velocity=new Vector3(Random.Range(-100, 100), Random.Range(400, 400), Random.Range(-100, 100));
		
		flames.SetActiveRecursively(true);
		crashing = true;
		SphereCollider coll = (SphereCollider)GetComponent(typeof(SphereCollider));
		// Making the collider a trigger stops further solid collisions while it falls.
		coll.isTrigger = true;
		StartCoroutine (makeBaby());
		gameManager.SendMessage("MakeCoin", transform.position);
		Vector3 info = new Vector3(3,transform.position.x,transform.position.y+2);
		gameManager.SendMessage("makeExplosion", info);
		gameManager.SendMessage("PlaySound", new Vector3 (2, 1, 1));
		Destroy(gameObject, numBabies * 2); //crashes in flames while makeBaby drops its babies, 2 s apart
	if (hide) hideObj.SetActiveRecursively(false);
	}
}

public IEnumerator makeBaby () {

Vector3 info;
      for (int i = 0; i < numBabies;i=i+1){
         // Position is read on each pass, so each baby starts where the falling carrier is now.
         info = new Vector3(transform.position.x,transform.position.y,0);
         gameManager.SendMessage("makeBaby", info);
	yield return new WaitForSeconds(2);
	}
}

}
