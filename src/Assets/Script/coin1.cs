/*
 * Component with empty Start and Update; attaching it adds no behaviour.
 */
using UnityEngine;

public class coin1 : MonoBehaviour {

public void Start () {

	
	
}

public void Update () {

}

}
