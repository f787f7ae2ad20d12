/*
 * Destroys its object timeToDie seconds after Die is called; until then the timer stays at zero.
 */
using UnityEngine;
using System.Collections;

public class die : MonoBehaviour {

public float timeToDie;
private float timer;
public bool av;

public void Start () 
{
timer = 0;
}

public IEnumerator WaitAndDie()
{ 
yield return new WaitForSeconds(0.01f);
	Destroy(gameObject);
}

public void Die()
{
av = true;

}
public void Update () 
{
if (av) timer += Time.deltaTime;
if (timer > timeToDie) Destroy(gameObject);
}

}
