/*
 * Sets up a decoration from its ShipDeco metadata, registers it with DecoManager and attaches a
 * copy of its prefab as a child; Destroy removes the registration and hands the GameObject to
 * ShipPool.
 */
using UnityEngine;
using Metadata;

public class DecoObject : ObjInterface
{
    protected NaviSector curSector = null;
    public NaviSector GetCurSector() { return curSector; }
    public ShipDeco Metadata;
    public GameObject prefab = null;
    public virtual void Init(ShipDeco meta)
    {
        this.Metadata = meta;
        this.disposeType = Metadata.Dispose;
        DecoManager.Instance.RegisterDeco(this);

        // The prefab is loaded and instantiated only when none is attached yet, so calling Init
        // again keeps the existing child and only updates the metadata and registration.
        if(prefab == null)
        {
            GameObject initPrefab = ResourceManagerNew.Instance.Load("deco_prefab.unity3d", this.Metadata.Prefab) as GameObject;
            if(initPrefab != null)
            {
                prefab = (UnityEngine.GameObject)GameObject.Instantiate(initPrefab);
                prefab.transform.parent = this.gameObject.transform;
                prefab.transform.localPosition = Vector3.zero;
            }
        }
    }

    public void Destroy()
    {
        DecoManager.Instance.RemoveDeco(this);
        ShipPool.Instance.Dealloc(this.gameObject, 0);
    }
}
