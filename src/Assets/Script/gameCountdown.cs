/*
 * Each Count call shows the next texture; the call after the last texture sends GameOn and hides
 * the object.
 */
using UnityEngine;

public class gameCountdown : MonoBehaviour {

public Texture2D[] textures;
public int textureNum;
public GameObject gameManager;


public void Start(){

textureNum = 0;
}

public void Count () {
	gameManager = GameObject.Find("GameManager");
if (textureNum < textures.Length)
	{
	gameObject.renderer.material.mainTexture = textures[textureNum];
	textureNum++;
	}
	else
	{
	gameManager.SendMessage("GameOn");
	gameObject.SetActiveRecursively(false);
	textureNum++;
	}

// With three textures, calls 1–3 play the first sound, and call 4 sends GameOn and plays the
// second.
if (textureNum < 4) gameManager.SendMessage("PlaySound", new Vector3 (2, 1, .8f));
if (textureNum == 4) gameManager.SendMessage("PlaySound", new Vector3 (2, 1.4f, 1));

}

}
