/*
 * Destroys its own object whenever Die is called; Start does nothing.
 */
using UnityEngine;

public class explosion : MonoBehaviour {

public void Start () {

}

public void Die () {
Destroy(gameObject);
}

}
