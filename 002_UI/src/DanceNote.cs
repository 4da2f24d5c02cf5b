/*
 * Holds one timed left or right dance note for a team and grades a player's input against it.
 * StartCheck reports once when the note's time has passed. TimingCheck grades the first Team1
 * input that comes no more than 0.4 early and shows a rating effect on the player's ship. EndCheck
 * says the note is done once it is scored and past its time, or 0.4 after its time either way.
 */
using UnityEngine;
using static Enums.Pirate;
using Effect;
using Scene;

public class DanceNote
{
	public float startTime;
	public bool isLeft;
	public Team teamNum;
    public int Score;

    /// <summary>
    /// isRun lets StartCheck fire only once, and notScored lets TimingCheck grade only the first
    /// input.
    /// </summary>
    private bool isRun;
    private bool notScored = true;

    public void Init(float time, bool isLR, Team t)
	{
		startTime = time;
		isLeft = isLR;
		teamNum = t;
		isRun = false;
	}

	public bool EndCheck(float curTime)
	{
		if (startTime < curTime && notScored == false)
		{
			return true;
		}

		if ((startTime + 0.4f) < curTime)
		{
			return true;
		}

		return false;
	}

    public bool StartCheck(float curTime)
    {
		if (startTime < curTime && isRun == false )
        {
            isRun = true;
            return true;
        }
                
        return false;
    }

    public bool TimingCheck(float time, bool isL)
    {
        if ( teamNum != Team.Team1)
        {
            return false;
        }

		if (notScored == false)
		{
			return false;
		}

		// Input more than 0.4 early is ignored and leaves the note open; later input is consumed
		// even outside every window, where it sets no Score.
		if (startTime - 0.4f > time)
		{
			return false;
		}

		notScored = false;

		if (isLeft == isL)
		{
			GameObject fxFont = null;
            // For example, with startTime 5.0 an input at 5.25 misses the 0.2 window but falls in
            // the 0.3 window, giving 9.
            if (startTime - 0.2f < time && startTime + 0.2f > time)
            {
                this.Score = 10;

                fxFont = InGameScene.EffectAssetBundles.FX_Font_Perfect;
            }
            else if (startTime - 0.3f < time && startTime + 0.3f > time)
            {
                this.Score = 9;

                fxFont = InGameScene.EffectAssetBundles.FX_Font_Excellent;
            }
            else if (startTime - 0.4f < time && startTime + 0.4f > time)
            {
                this.Score = 8;

                fxFont = InGameScene.EffectAssetBundles.FX_Font_Good;
            }

            if (fxFont != null)
            {
                GameObject ship = InGameScene.Instance.myShip.gameObject;
                BaseEffect effect = BaseEffect.CreateEffectFromPrefab(fxFont, ship, ship);

                effect.transform.localPosition = effect.transform.localPosition + new Vector3(Random.Range(-5, 5), Random.Range(0, 6));
            }
        }
		else
		{
			this.Score = 0;
		}

        return true;
    }
}
