/*
 * Destroys its object timeToDie seconds after start; DieIn changes that limit, which is still
 * counted from start.
 */
using UnityEngine;

public class dieInSeconds1 : MonoBehaviour {

public float timeToDie;
private float timer;

public void Start () {
timer = 0;
}

public void DieIn(float timeto)
{
timeToDie = timeto;

}

public void Update () {
timer += Time.deltaTime;
if (timer > timeToDie) Destroy(gameObject);
}

}
