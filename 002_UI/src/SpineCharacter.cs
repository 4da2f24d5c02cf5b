/*
 * Builds a character's Spine skeletons from card data. The main body uses the card's skin when one
 * is set, and a sub body is added when the card metadata has one. A weapon skeleton is added when
 * the card provides one. Init stores the card and calls Refresh, which subclasses extend.
 */
using UnityEngine;
using Spine.Unity;

public class SpineCharacter : MonoBehaviour
{
    public Data.Card Data = null;
    public SkeletonAnimation WaephoneSkeleton;
    /// <summary>
    /// This object holds the main skeleton and every skeleton added to it.
    /// </summary>
    public SpineObject SpineCharcter = new SpineObject();
    public void Init(Data.Card data)
    {
        this.Data = data;

        Refresh();
    }

    public virtual void Refresh()
    {
        //Character Skin Skeleton
        Metadata.Card meta = Data.metadata;
        // A skin id of zero means no skin. An id that is not found falls back to the card's own
        // metadata.
        if (0 != Data.schemadata.Skin)
        {
            meta = TableDataManager.GetMetadata<Metadata.Card>(Data.schemadata.Skin);
            if (null == meta)
            {
                meta = Data.metadata;
            }
        }

        // Size comes from the chosen metadata, so a skin can change the scale.
        SpineCharcter.SetMainSkelleton(meta.GetCharacterSpineData(), transform, meta.Size);
       
        //Sub Body
        if (null != meta.GetCharacterSubSpineData())
        {//서브가 있으면 불러온다.
            SpineCharcter.AddSkeleton(meta.GetCharacterSubSpineData(), null);
        }

        //waephone
        if (null != Data.GetWeponSkeletonDataAsset())
        {
            // The weapon asset is read from the card data, not from the skin metadata. The weapon
            // skeleton is kept so it can be shown or hidden later.
            WaephoneSkeleton = SpineCharcter.AddSkeleton(Data.GetWeponSkeletonDataAsset(), null);
        }
    }
}
