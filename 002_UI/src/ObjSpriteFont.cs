/*
 * Looks up sprites by name from an inspector-set array, and can spawn a new GameObject that shows
 * one of them through a SpriteRenderer.
 */
using UnityEngine;
using System.Collections.Generic;

public class ObjSpriteFont : MonoBehaviour {
	public SortedList<string, Sprite> SpriteList;
	public Sprite[] Sprites;
	
	public Sprite GetSprite(string name)
	{
		// The name-keyed list is built on the first lookup, so later changes to Sprites are not
		// picked up; two sprites with the same name make Add throw.
		if (SpriteList == null) {
			SpriteList = new SortedList<string, Sprite>();
			foreach (Sprite sprite in Sprites) {
				SpriteList.Add (sprite.name, sprite);
			}
		}
		
		Sprite ret = null;
		SpriteList.TryGetValue (name, out ret);
		
		return ret;
	}
	
	public GameObject CreateSpriteObject(string name)
	{
		// An unknown name returns null before any GameObject is created.
		Sprite sprite = GetSprite (name);
		if (sprite == null)
			return null;
		
		GameObject go = new GameObject ();
		SpriteRenderer sr = go.AddComponent (typeof(SpriteRenderer)) as SpriteRenderer;
		if (sr == null)
			return null;
		
		sr.sprite = sprite;
		return sr.gameObject;
	}
};
