/*
 * Polls the WWW passed to Init every frame, in edit mode too. Once the request is done and has an
 * asset bundle, it instantiates each GameObject asset in the bundle and then destroys this
 * component.
 */
using UnityEngine;

[ExecuteInEditMode]
public class Load : MonoBehaviour
{
	public WWW www;
	
	public void Init(WWW www)
	{
		this.www = www;
	}
	
	public void Update()
	{
		if(www == null)
		{
			return;
		}
		
		if(!www.isDone)
		{
			return;
		}
		
		if(www.assetBundle == null)
		{
			return;
		}
		
		Object[] _obj = www.assetBundle.LoadAllAssets(typeof(UnityEngine.Object));
		foreach(UnityEngine.Object o in _obj)
		{
			if(!(o is GameObject))
			{
				continue;
			}
			
			UnityEngine.Object obj = Instantiate(o);
		}
    	
        Object.Destroy(this);
	}	
}
