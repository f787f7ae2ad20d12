/*
 * Component with empty Start and Update; attaching it adds no behaviour.
 */
using UnityEngine;

public class checkaudio : MonoBehaviour {

public void Start () {

}

public void Update () {

}

}
