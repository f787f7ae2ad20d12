/*
 * Help pages that pause the game on start and show the next texture on each tap. Tapping past the
 * last page, or having four or more recorded plays, tells GameManager to skip help and resumes
 * time.
 */
using UnityEngine;

public class flipbook : MonoBehaviour {

public Texture2D[] pageTextures;
public int textureNum;

public void OnEnable() {}

public void OnDisable() {}

public void OnTap(TapGesture e) {
  Vector2 pos = e.Position;
  GameObject obj = PickObject(pos);
 
  // Matching is by name, so a tap on a same-named object also turns the page.
  if (obj != null && obj.name == gameObject.name) {
  textureNum++;
  if (textureNum < pageTextures.Length) gameObject.renderer.material.mainTexture = pageTextures[textureNum];
  else SkipHelp();
  }
}

public void SkipHelp()
{
GameObject.Find("GameManager").SendMessage("SkipHelp");
Time.timeScale=1;

}

public void Start()
{
Time.timeScale = 0;
int plays = PlayerPrefs.GetInt("plays");
if (plays >= 4) SkipHelp();

}

public void Update () {

}

public GameObject PickObject(Vector2 screenPos) {
  Ray ray = Camera.main.ScreenPointToRay(new Vector3(screenPos.x, screenPos.y));
  RaycastHit hit;
  return Physics.Raycast(ray, out hit) ? hit.collider.gameObject : null;
}

}
