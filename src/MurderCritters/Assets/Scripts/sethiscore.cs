/*
 * Shows the stored HiScore in this object's TextMesh on Start; PlayerPrefs gives 0 when none is
 * saved.
 */
using UnityEngine;

#pragma warning disable 109

[System.Serializable]
public class sethiscore : MonoBehaviour
{
	public virtual void Start()
	{
		int hiscore = PlayerPrefs.GetInt("HiScore");
		TextMesh score = (TextMesh)GetComponent(typeof(TextMesh));
		score.text = string.Empty + hiscore;
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
	}
}
