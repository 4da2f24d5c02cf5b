using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A bomb thrown by a skill. It flies by its push vector times its speed, losing 1 of upward speed
/// per update. Armed by OnBomb, it blows up where it lands: every live character of its damage
/// team within Values[0] tenths of a unit (its radius when 0) takes the bomb damage, then it fades
/// out like any map object. A bomb that falls off the map just dies.
/// </summary>
public class MapObject_Bomb : MapObject
{
    private Vector2 pushVector;
    private int speed = 1;
    private int boomDamege = 0;
    private bool isBomb = false;
    private bool isFlying = false;

    public override void Init()
    {
        base.Init();
        pushVector = Vector2.zero;
        speed = 1;
        boomDamege = 0;
        isBomb = false;
        isFlying = false;
    }

    public void OnBomb()
    {
        isBomb = true;
    }

    public void SetBoomDamege(int damege)
    {
        boomDamege = damege;
    }

    public void SetPushVector(Vector2 push)
    {
        pushVector = push;
        isFlying = true;
    }

    public void SetSpeed(int speed)
    {
        this.speed = speed;
    }

    void FixedUpdate()
    {
        if (isFlying == false || IsLive == false || isMaptool)
        {
            Refresh();
            return;
        }
        if (Scene.InGameScene.Instance != null && Scene.InGameScene.Instance.StopCombat)
        {
            return;
        }

        float fromY = transform.position.y;
        transform.Translate(pushVector * 0.04f * speed);
        pushVector.y -= 1.0f;

        // The ground is searched from the height before this step's move, so a fast fall meets
        // the deck it passed.
        Vector2 ground = new Vector2();
        NaviSector sector = GetSmartSector(Vector2.down * 100.0f, ref ground, Mathf.Max(0.0f, fromY - transform.position.y));
        if (sector == null)
        {
            if (GetWorldPos().y < -8.0f)
            {
                isFlying = false;
                Dead();
            }
            return;
        }
        if (pushVector.y < 0.0f && GetWorldPos().y <= ground.y)
        {
            isFlying = false;
            transform.position = new Vector3(ground.x, ground.y, transform.position.z);
            if (isBomb)
            {
                Explode();
            }
        }
    }

    private void Explode()
    {
        float range = Metadata.Values[0] > 0 ? Metadata.Values[0] * 0.1f : radius;
        List<Character> all = CharacterManager.Instance.CharacterList;
        for (int i = 0; i < all.Count; ++i)
        {
            Character c = all[i];
            if (c == null || c.IsLive == false || c.gameObject.activeSelf == false)
            {
                continue;
            }
            if (damegeTeam != Enums.Pirate.Team.All && c.GetCurTeam() != damegeTeam)
            {
                continue;
            }
            if ((c.GetWorldPos() - GetWorldPos()).magnitude > range)
            {
                continue;
            }
            c.DecHP(this, boomDamege).Process();
        }

        GameObject effect = Metadata.Effect1Prefab != null ? Metadata.Effect1Prefab.GetAsset<GameObject>() : null;
        if (effect != null)
        {
            Effect.BaseEffect.CreateEffectFromPrefab(effect, gameObject, gameObject);
        }
        Dead();
    }
}
