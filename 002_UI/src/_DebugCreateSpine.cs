/*
 * Holds Spine creation settings for the inspector; its Update, which runs in edit mode too, only
 * resets createSpine.
 */
using UnityEngine;

[ExecuteInEditMode]
public class _DebugCreateSpine : MonoBehaviour
{
	public string SkeletonPath;
	public string AtlasPath;
	
	public bool createSpine;
	[Tooltip("True:Create new SpineObject \nFalse:Create child spine of last SpineObject")]
	public bool createObject;
	public Transform Parent;
	
	public SpineObject SpineObject;
	
	void Update()
	{
		createSpine = false;
	}
}
