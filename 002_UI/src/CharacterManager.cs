using UnityEngine;
using System.Collections.Generic;
using Schema;

public class CharacterManager : MonoBehaviour {
	public static CharacterManager Instance;
	public List<Character> CharacterList = new List<Character>(); //전투에 사용될 캐릭터 리스트

	public CharacterManager () {
		Instance = this;
	}

	//캐릭터 리소스를 로드한다
	public Character AddCharacter 
	(
		Data.Card data
	)
	{
		Character c = null;

		Enums.CardMeta.Stance stance = data.metadata.Stance;

		if(stance == Enums.CardMeta.Stance.Fly)
		{
			c = CharacterPool.Instance.Alloc(ResourceManagerNew.Instance.GlobalCharacter_Fly).GetComponent<Character>();
		}
		else
		{
			c = CharacterPool.Instance.Alloc(ResourceManagerNew.Instance.GlobalCharacter).GetComponent<Character>();
		}//else
			
		//성공적으로 캐릭터를 로드하지 못했음
		if(null == c) 
		{
			return null;
		}//if


		// Detached from the pool parent so the character lives at scene root.
		c.transform.parent = null;

		// Failed init returns the object to the pool so it does not leak in the scene.
		if(!c.Init(data, false))
		{
			//생성된 캐릭터 없애기
			CharacterPool.Instance.Dealloc(c.gameObject);
			return null;
		}//if	

		return c;
	}//CharacterList

	public Character AddCharacter 
	(
		int id, 
		int level, 
		int rankPlus = 0,
		bool instanteLoad = false
	)
	{
		Data.Card d = Data.Card.GenerateDataWithSchemaData(id, level, rankPlus);
		
		//캐릭터 데이터를 보유하고 있지 않음
		if(d.metadata == null) 
		{
			return null;
		}//if
		
		return AddCharacter(d);
	}//CharacterList

	// Update is called once per frame
	void Update() {
		
		//이상한 캐릭터 리스트 제거
		while (CharacterList.Contains(null)) 
		{
			CharacterList.Remove(null);
		}
		
	}//Update
	
	//캐릭터 리스트에 클래스를 등록한다
	public void RegisterCharacter(Character c)
	{
		if(CharacterList.Contains(c)) return;
		CharacterList.Add(c);
	}
	//캐릭터 리스트에 클래스를 제거 
	public void RemoveCharacterObject(Character c)
	{
		if(!CharacterList.Contains(c)) return;
		CharacterList.Remove(c);
	}
	
	
	public void TerminateAllCharacter()
	{
		// Iterates a copy because Destroy may unregister and change CharacterList mid-loop.
		List<Character> old = new List<Character>();
		
		foreach(Character c in CharacterList)
		{
			old.Add(c);
		}//foreach
		
		//캐릭터를 즉시 제거함
		foreach(Character c in old)
		{
			if(null == c)
			{
				continue;
			}//if
			
			c.transform.parent = null;
			c.Destroy();
		}//foreach
		
		
		CharacterList.Clear();
	}//TerminateAllCharacter

	
	
	public static void Refresh()
	{
		//인스턴스 체크
		if(null == Instance) 
		{
			return;
		}
		
		
		if(null == Scene.InGameScene.Instance)
		{
			return;
		}//if
		
		if(false == Scene.InGameScene.Instance.LoadComplete)
		{
			return;
		}//if

		
		//캐릭터를 즉시 제거함
		List<Character> oldCharList = new List<Character>();
		foreach(Character charObject in Instance.CharacterList)
		{
			if(null == charObject)
			{
				continue;
			}//if
			
			bool isChanged = false;
			
			// A character stays only if its Data is the same reference as one in the user's data;
			// this is reference equality, not value.
			foreach(KeyValuePair<int, SchemaDataMatch<Schema.Data.Character, Data.Card> > c 
			        in UserDataManager.Instance.CharacterDatas)
			{
				
				if((object)charObject.Data == (object)c.Value.Data)
				{
					isChanged = true;
				}//if

			}//foreach
			
			//캐릭터가 바뀌었다면 지우기
			if(false == isChanged)
			{
				oldCharList.Add(charObject);
			}//if
			
		}//foreach

		
		foreach(Character oc in oldCharList)
		{
			oc.Destroy();
		}//foreach
	}//RefreshCharacterObject
}
