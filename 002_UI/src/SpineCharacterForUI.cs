/*
 * Plays idle animations for a card character shown in the UI. Refresh picks the stay, walk and run
 * names for the card's class. It then plays either a one-shot animation queued with SetRefreshAnim
 * or the looping stay animation. Update counts a timer down and, each time it expires, switches
 * between the stay animation and a random action. Running and walking show the weapon on ranged
 * cards, and the other actions hide it.
 */
using UnityEngine;
using Spine.Unity;

public class SpineCharacterForUI : SpineCharacter
{
    float timer = 0f;
    bool isStay = false;

    string stayAnimName;
    string walkAnimName;
    string runAnimName;

    float refreshTimer = 0;
    string refreshAnimName;
    /// <summary>
    /// The animation is stored until the next Refresh, which plays it once and then clears it.
    /// </summary>
    public void SetRefreshAnim(float animTime, string animName)
    {
        refreshTimer = animTime;
        refreshAnimName = animName;
    }

    /// <summary>
    /// The animation plays once without looping. The timer keeps Update from replacing it for
    /// animTime.
    /// </summary>
    public void SetAnimation(float animTime, string animName)
    {
        timer = animTime;
        SpineCharcter.SetMainSkeletonAnimation(animName, false);
    }

    public void SetFixAnimation(float timer, float refreshTimer, string animName)
    {
        this.timer = timer;
        // When the requested name is already playing, the separate same-animation call is used.
        if(animName == SpineCharcter.GetCurAnimationName())
        {
            SpineCharcter.SetMainSkeletonAnimationSameAni(animName, false);
        }
        else
        {
            SpineCharcter.SetMainSkeletonAnimation(animName, false);
        }
    }

    public override void Refresh()
    {
        base.Refresh();

        stayAnimName = "Stay";
        runAnimName = "Run";
        walkAnimName = "Walking";

        // Only ranged cards get the gun variants. The HeavyGun and Rifle classes each have their
        // own names, and all other cards keep the defaults.
        if (Data.metadata.Stance == Enums.CardMeta.Stance.Range)
        {
            if (Data.metadata.Class == Enums.CardMeta.ClassType.HeavyGun)
            {
                stayAnimName = "Gun_Big_Stay";
                walkAnimName = "Gun_Big_Walking";
                runAnimName = "Gun_Big_Run";
            }
            else if (Data.metadata.Class == Enums.CardMeta.ClassType.Rifle)
            {
                stayAnimName = "Gun_Long_Stay";
                walkAnimName = "Gun_Long_Walking";
                runAnimName = "Gun_Long_Run";
            }
        }

        // A queued one-shot takes priority over the stay loop and is consumed here, so the next
        // Refresh plays stay.
        if (!string.IsNullOrEmpty(refreshAnimName))
        {
            SetAnimation(refreshTimer, refreshAnimName);
            refreshAnimName = string.Empty;
        }
        else
        {
            SpineCharcter.SetMainSkeletonAnimation(stayAnimName, true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (Data == null)
            return;
        if (SpineCharcter == null)
            return;

        // Time counts down in real frame time.
        timer -= Time.deltaTime;

        if (timer > 0)
            return;

        // Each phase lasts a random 1.8 to 3.5 seconds.
        timer = Random.Range(1.8f, 3.5f);
        // The phases alternate. With isStay false, the stay loop plays and the weapon is shown on
        // ranged cards. The next expiry picks a random action.
        if (isStay == false)
        {
            SpineCharcter.SetMainSkeletonAnimation(stayAnimName, true);
            isStay = !isStay;

            if ((Data.metadata.Stance == Enums.CardMeta.Stance.Range) && (WaephoneSkeleton != null))
                SpineCharcter.EnableSubSkeleton(WaephoneSkeleton);

            return;
        }
        
        
        isStay = !isStay;
        // The integer overload of Random.Range excludes its maximum, so random is 0 to 8, one
        // value for each case below.
        int random = Random.Range(0, 9);// StayAction Count 

        if ((Data.metadata.Stance == Enums.CardMeta.Stance.Range) && (WaephoneSkeleton != null))
        {
            // On ranged cards, values 2 to 8 hide the weapon. Values 0 and 1, which play run and
            // walk, show it.
            if ((random >= 2))
            {
                SpineCharcter.DisableSubSkeleton(WaephoneSkeleton);
            }
            else
            {
                SpineCharcter.EnableSubSkeleton(WaephoneSkeleton);
            }
        }

        // Case 0 runs, case 1 walks, and cases 2 to 8 play a fixed action animation. All of them
        // loop until the timer next expires.
        switch (random)
        {
            case 0:
                SpineCharcter.SetMainSkeletonAnimation(runAnimName, true);
                break;
            case 1:
                SpineCharcter.SetMainSkeletonAnimation(walkAnimName, true);
                break;
            case 2:
                SpineCharcter.SetMainSkeletonAnimation("StayAction_Angry", true);
                break;
            case 3:
                SpineCharcter.SetMainSkeletonAnimation("StayAction_Dance1", true);
                break;
            case 4:
                SpineCharcter.SetMainSkeletonAnimation("StayAction_Dance2", true);
                break;
            case 5:
                SpineCharcter.SetMainSkeletonAnimation("StayAction_HaHaHa", true);
                break;
            case 6:
                SpineCharcter.SetMainSkeletonAnimation("StayAction_Horay", true);
                break;
            case 7:
                SpineCharcter.SetMainSkeletonAnimation("StayAction_Rush", true);
                break;
            case 8:
                SpineCharcter.SetMainSkeletonAnimation("StayAction_Salute", true);
                break;

        }

    }
}
