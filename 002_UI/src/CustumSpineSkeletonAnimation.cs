using UnityEngine;
using Spine;
using Spine.Unity;

/*
 * 캐릭터 스파인용 자작 Skeleton Animation
 * 스파인 업데이트 MaxDeltaTime: 1/15 (0.0666f) 적용 
 */
public class CustumSpineSkeletonAnimation : SkeletonAnimation
{
    public float accDelta
    {
        get;
        set;
    }

    public override void Initialize(bool overwrite)
    {
        accDelta = 0.0f;
        base.Initialize(overwrite);
    }

    /// <summary>
    /// Left empty so the skeleton advances only from FixedUpdate.
    /// </summary>
    public override void Update()
    {
        //intentionally do nothing in here.
    }

    
    public void FixedUpdate()
    {
        // Adds 0.04 per fixed step and advances the skeleton in 0.066 slices, about 15 per second,
        // carrying the remainder over.
        accDelta += 0.04f;
        if (accDelta < 0.066f) return;
        base.Update(0.066f);
        accDelta -= 0.066f;
        if (accDelta < 0)
        {
            accDelta = 0.0f;
        }
    }
}
