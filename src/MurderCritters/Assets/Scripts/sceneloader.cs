/*
 * Persistent scene switcher: it survives level loads, initialises FacebookCombo, then shows
 * LOADINGSCREEN.
 */
using UnityEngine;

#pragma warning disable 109

[System.Serializable]
public class sceneloader : MonoBehaviour
{
	public GameObject scene;
	
	public virtual void Start()
	{
		DontDestroyOnLoad(transform.gameObject);
		FacebookCombo.init();
		LoadLevel("LOADINGSCREEN");
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void LoadLevel(string name)
	{
		// Removes the previous screen instance before the next prefab is created in its place.
		if(scene != null) Destroy(scene);
		print ("LOADING: " + name);
		scene = (GameObject) Instantiate(Resources.Load(name));
	}
	
	public virtual void Main()
	{
	}
}
