/*
 * Damages a physics block by sudden changes in its velocity, then explodes it, pushes nearby
 * rigidbodies away and spawns an explosion copy.
 */
using UnityEngine;

public class block : MonoBehaviour { 

	//Breakage System
	//Define the variable that will contain a crumbled brick mesh.
	public Mesh brokenMesh;
	
	//health
	public float health;
	public bool die ;
	public float deathTimer;
	public Vector3 oldVel;
	
	public void Start (){
	health = 250;
	 brokenMesh = ((MeshFilter)GameObject.Find("broken").GetComponent(typeof(MeshFilter))).mesh;
	 deathTimer = Random.Range(1, 2);
	}
	

public void Update ()
{
// This is the velocity change since the last frame. For example, going from (0,0,0) to (0,-50,0)
// gives 50, so health drops from 250 to 200.
float flying = Mathf.Abs(Vector3.Magnitude(rigidbody.velocity - oldVel));
if (flying>10){
health -= flying;

if (health < 0) die = true;

// A single jolt above 80 explodes the block at once and skips the death delay.
if (flying > 80) Explode();

}
oldVel = rigidbody.velocity;

// Once flagged, the block lingers until deathTimer runs out.
if(die)
{
deathTimer -= Time.deltaTime;

if (deathTimer < 0) Explode();
}
}
	
	public void Explode ()
	{
	float radius = 40.0f;
	float power = 20000.0f;
	Vector3 center = transform.position;

	Collider[] colliders = Physics.OverlapSphere (center, radius);
	
	
	
	foreach (Collider hit in colliders)
	{
	    if (!hit)
	       continue;
	
	    if (hit.rigidbody) hit.rigidbody.AddExplosionForce(power, center, radius);
	
	}
	GameObject explosionObject = GameObject.Find("explosion");
	GameObject explode = (GameObject)Instantiate(explosionObject, transform.position, Quaternion.identity);
	explode.animation.Play();
	
	Destroy(gameObject);
	}
	
}
