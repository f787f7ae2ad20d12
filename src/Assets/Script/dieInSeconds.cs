/*
 * Destroys its object once timeToDie seconds have passed since it started.
 */
using UnityEngine;

public class dieInSeconds : MonoBehaviour {

public float timeToDie;
private float timer;

public void Start () {
timer = 0;
}

public void Update () {
timer += Time.deltaTime;
if (timer > timeToDie) Destroy(gameObject);
}

}
