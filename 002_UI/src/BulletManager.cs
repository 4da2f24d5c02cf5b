using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Singleton set in the constructor, so Instance points at the last BulletManager Unity
/// constructed, before Awake runs.
/// </summary>
public class BulletManager : MonoBehaviour {
	public static BulletManager Instance;

	public List<Bullet> BulletList = new List<Bullet>();

	public BulletManager () {
		Instance = this;
	}

	void Start () {	}

	// Update is called once per frame
	void Update () {	}

	//총알 리스트에 클래스를 등록한다
	public void RegisterBullet(Bullet b)
	{
		// The Contains check keeps each bullet in the list at most once.
		if(BulletList.Contains(b)) return;
		BulletList.Add(b);
	}
	//총알 리스트에서 클래스를 제거 
	public void RemoveBullet(Bullet b)
	{
		if(!BulletList.Contains(b)) return;
		BulletList.Remove(b);
	}
}
