/*
 * An inspector-triggered component: Update only clears the LaodAsset flag on the frame it sees it
 * set, and the private Load method looks for GameObject assets in an asset bundle.
 */
using UnityEngine;
using System;


public class AssetLoad : MonoBehaviour
{
	public bool LaodAsset;
	public string assetPath;

	void Update ()
	{
		if (!LaodAsset)
		{
			return;
		}
		LaodAsset = false;
	}

	private GameObject Load(string assetPath)
	{
		GameObject retObj = null;
		WWW www = null;
		UnityEngine.Object[] _obj = www.assetBundle.LoadAllAssets();

		try
		{
			foreach (UnityEngine.Object o in _obj)
			{
				if (!(o is GameObject))
				{
					continue;
				}
				AddResourcePath addResourcePath = retObj.GetComponent<AddResourcePath>();
			}
		}
		catch
		{
		}
		
		return retObj;
	}
}
