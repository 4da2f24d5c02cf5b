using UnityEngine;
using System.Collections.Generic;
using Metadata;

public class DecoManager : MonoBehaviour {
	public static DecoManager Instance;

	public List<DecoObject> decoObjList = new List<DecoObject>();

	public DecoManager () {
		Instance = this;
	}

	void Start () {
	}

	// Update is called once per frame
	void Update() {
		
		//이상한 데코 리스트 제거
		while (decoObjList.Contains(null)) 
		{
			decoObjList.Remove(null);
		}
		
	}//Update
	
	//데코 리스트에 클래스를 등록한다
	public void RegisterDeco(DecoObject c)
	{
		if(decoObjList.Contains(c)) 
		{
			return;
		}//if
		
		decoObjList.Add(c);
	}
	
	//데코 리스트에서 클래스를 제거 
	public void RemoveDeco(DecoObject c)
	{
		if(!decoObjList.Contains(c)) 
		{
			return;
		}//if
		
		decoObjList.Remove(c);
	}


	//load deco to go game
	public static DecoObject AddDeco(int tableID)
	{				
		ShipDeco metadata = TableDataManager.GetMetadata<ShipDeco>(tableID);	
		return AddDeco(metadata);
	}
	
	
	internal static DecoObject AddDeco(ShipDeco metadata)
	{				
		// Comes from the ship pool keyed by metadata; the prefab must have a DecoObject on it or d
		// is null.
		Transform tr = ShipPool.Instance.Alloc(metadata);
		GameObject go = tr.gameObject;		
		DecoObject d = go.GetComponent<DecoObject>();
		// Decos are not registered here.
		d.Init(metadata);
		
		return d;
	}//AddDeco

}
