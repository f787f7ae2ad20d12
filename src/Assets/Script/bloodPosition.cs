/*
 * Moves its object to height -160 and tilts it 10 degrees, once on start.
 */
using UnityEngine;

public class bloodPosition : MonoBehaviour {

public void Start() {

	Vector3 position = transform.position;
	position.y = -160;
	transform.position = position;
	transform.rotation = Quaternion.Euler(-10, 0, 0);
	
}

public void Update () {

}

}
