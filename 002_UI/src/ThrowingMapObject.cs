/*
 * A thrown body for a MapObject owner: it flies by a push vector, falls under a fixed pull and
 * bounces on the navigation ground until it comes to rest. Each FixedUpdate it moves its sector
 * membership, integrates the jump, then scans neighbouring sectors. Sector lists store the Owner
 * instead of this body, so characters and checks see the map object itself. Landing with no ground
 * sector kills the owner.
 */
using UnityEngine;
using System.Collections.Generic;

public class ThrowingMapObject : ObjInterface
{
    const float fConst_GroundL = -0.1f;

    public MapObject Owner;

    protected NaviSector curSector;
    protected Vector2 curGroundPos = new Vector2();

    const float Gravity = 25f;

    Vector2 pushVector;

    public NaviSector GetCurSector() { return curSector; }

    public void SetPushVector(Vector2 push)
    {
        pushVector = push;
    }

	/// <summary>
	/// Unlike MapObject's version, this only changes membership and the ground height; it does not
	/// snap the position.
	/// </summary>
	private void UpdateSector()
	{
        // 본인의 위치가 어떤 샘풀입니까? <-- 이놈들은 스쿨에서 원초적인 방법으로 계산한다.
        Vector2 add = Vector2.zero;
        add.y -= 100;

        NaviSector curS = GetSmartSector(add, ref curGroundPos);

        if(curSector != curS)
        {
            if (curSector != null)
            {
                curSector.Remove(Owner);
                curSector = null;
            }

            curSector = curS;

            if(curSector != null)
            {
                // The owner is added to the sector list, while the stage registers this thrown
                // body.
                curSector.Add(Owner);

                curSector.parentStage.AddObjectInNaviStage(this);
                transform.parent = curSector.parentStage.transform;
            }
            if (curSector == null)
            {
                curGroundPos.y = -8;
            }
        }
	}

    /// <summary>
    /// dif is the ground height minus the body's height, so dif &gt; -0.1 means the body is less
    /// than 0.1 above the ground or below it.
    /// </summary>
    void UpdateJump()
    {
        float dif = curGroundPos.y - GetWorldPos().y;

        // A body with no vertical push that is resting on the ground is left alone.
        if (pushVector.y == 0 && dif > fConst_GroundL)
        {
            return;
        }

        // Moves by 4% of the push per step, probing the target first.
        Vector2 nextVec = pushVector * 0.04f;
        Vector2 nextGroundPos = new Vector2();
        NaviSector nextSector = GetSmartSector(nextVec, ref nextGroundPos);
        bool isBlockByLine = false;

        // A sector of move type SIDE blocks free movement, and the body is placed on that sector's
        // ground point instead.
        if (nextSector != null && nextSector.GetMoveType() == Enums.Navi.MoveType.SIDE)
        {
            isBlockByLine = true;
        }

        if (isBlockByLine == false)
        {
            // normal
            transform.Translate(pushVector * 0.04f);
        }
        else
        {
            curGroundPos = nextGroundPos;
            transform.localPosition = curGroundPos;
        }
        // Takes 1 off the vertical push every step; a push of 10 peaks after 10 steps.
        pushVector.y -= (1.0f);

        

        dif = curGroundPos.y - GetWorldPos().y;
        // Reacts only when the body has reached the ground while moving downward.
        if (dif > fConst_GroundL && pushVector.y < 0)
        {
            // 반사!
            // 죽어 있는 사람 MapObj은 return;
            if (Owner.IsLive == false)
            {
                return;
            }

            // Landing where no ground sector exists kills the owner and stops the motion.
            if (curSector == null)
            {
                Owner.Dead();
                pushVector = Vector3.zero;
                return;
            }
			// Snaps onto the ground at the current x, then reverses the vertical push for the
			// bounce.
			curGroundPos.x = transform.localPosition.x;
            transform.localPosition = curGroundPos;
            pushVector.y = -pushVector.y;

            // Each bounce keeps 60% of the push: a landing at -10 rebounds at 6, and motion stops
            // once the vertical part falls below 0.25.
            pushVector *= (0.6f);
            if (Mathf.Abs(pushVector.y) < Mathf.Abs(-0.25f))
            {
                pushVector = Vector3.zero;
            }
        }
    }

    /// <summary>
    /// Returns at once when outside any sector; otherwise walks the character lists of the
    /// neighbouring sectors.
    /// </summary>
    void UpdateInteraction()
	{
		if (curSector == null)
		{
			return;
		}

		List<NaviSector> nei = new List<NaviSector>();
		NaviSector.GetNeighborSector(curSector, ref nei);

		for (int i = 0; i < nei.Count; ++i)
		{
			NaviSector sec = nei[i];

            for (int enterCahr = 0; enterCahr < sec.listCharcter.Count; ++enterCahr)
            {
                if (sec.listCharcter[enterCahr] == null)
                    continue;
            }
        }
    }

    /// <summary>
    /// Skips everything while combat is paused or in map-tool mode; otherwise updates the sector
    /// before the jump so the jump uses the current ground height.
    /// </summary>
    private void FixedUpdate()
    {
        bool stopCombat = false;
        if (Scene.InGameScene.Instance != null)
            stopCombat = Scene.InGameScene.Instance.StopCombat;
        if (stopCombat)
            return;

        if (isMaptool) return;
        UpdateSector();
        UpdateJump();
        UpdateInteraction();
    }

    public void Init(MapObject owner, Vector2 pushVector)
    {
        Owner = owner;
        this.pushVector = pushVector;
    }

    /// <summary>
    /// Probes from 0.3 units above the body toward that point plus add and writes the ground point
    /// into ground.
    /// </summary>
    protected NaviSector GetSmartSector(Vector2 add, ref Vector2 ground)
    {
        NaviSector result = null;

        Vector2 curPos = transform.position;
        curPos.y += 0.3f;

        Vector2 addPos = curPos;

        addPos += add;

        result = NaviManager.Instance.GetCurMySectorWorldPos(curPos, addPos, ref ground);

        return result;
    }
}
