using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A shot carried by an effect. With a TargetPos it flies there and bursts, hitting everyone in
/// BurstRadius (falling shots); otherwise it flies along Direction, turning toward Target when it
/// has one, and stops at the first character it touches. It hits characters not of its team:
/// callbackFunc sees them first, then each takes Dmg from Caster. A shot with neither Dmg nor
/// callback is only a trail and hits nothing. Steps are fixed per update.
/// </summary>
public class Bullet : MonoBehaviour
{
    public delegate void CollisionCallback(Bullet bullet, ref List<Character> list);

    public float Speed = 0.5f;
    public float HitRadius = 0.5f;
    public float BurstRadius = 1.5f;
    public float LifeTime = 2.0f;

    [System.NonSerialized] public Character Caster;
    [System.NonSerialized] public Character Target;
    [System.NonSerialized] public GameObject CollisionEffect;
    [System.NonSerialized] public CollisionCallback callbackFunc;
    public Enums.Pirate.Team team;
    public float Dmg;
    public Vector3 Direction;
    public Vector3 TargetPos;

    private float time = -1.0f;

    public void Init()
    {
        time = 0.0f;
        if (BulletManager.Instance != null)
        {
            BulletManager.Instance.RegisterBullet(this);
        }
    }

    void FixedUpdate()
    {
        if (time < 0.0f)
        {
            return;
        }
        time += 0.04f;

        if (TargetPos != Vector3.zero)
        {
            Vector3 to = TargetPos - transform.position;
            to.z = 0.0f;
            if (to.magnitude <= Speed)
            {
                transform.position += to;
                Hit(FindHits(BurstRadius));
                return;
            }
            transform.position += to.normalized * Speed;
            return;
        }

        if (Target != null && Target.IsLive)
        {
            Vector3 to = (Vector3)Target.GetWorldPos() + Vector3.up * 0.5f - transform.position;
            to.z = 0.0f;
            Direction = to.normalized * Direction.magnitude;
        }
        transform.position += Direction * Speed;

        if (Dmg != 0.0f || callbackFunc != null)
        {
            List<Character> hits = FindHits(HitRadius);
            if (hits.Count > 0)
            {
                Hit(hits);
                return;
            }
        }
        if (time >= LifeTime)
        {
            Finish();
        }
    }

    void OnDisable()
    {
        time = -1.0f;
        if (BulletManager.Instance != null)
        {
            BulletManager.Instance.RemoveBullet(this);
        }
    }

    /// <summary>
    /// Live, engageable characters of other teams within radius, nearest first.
    /// </summary>
    private List<Character> FindHits(float radius)
    {
        Vector2 pos = transform.position;
        List<Character> hits = new List<Character>();
        List<Character> all = CharacterManager.Instance.CharacterList;
        for (int i = 0; i < all.Count; ++i)
        {
            Character c = all[i];
            if (c == null || c == Caster || c.IsLive == false || c.gameObject.activeSelf == false || c.EngageDisable > 0 || c.GetCurTeam() == team)
            {
                continue;
            }
            if ((c.GetWorldPos() + Vector2.up * 0.5f - pos).magnitude <= radius)
            {
                hits.Add(c);
            }
        }
        hits.Sort((a, b) => (a.GetWorldPos() - pos).sqrMagnitude.CompareTo((b.GetWorldPos() - pos).sqrMagnitude));
        return hits;
    }

    private void Hit(List<Character> hits)
    {
        if (callbackFunc != null)
        {
            callbackFunc(this, ref hits);
        }
        if (Dmg > 0.0f)
        {
            for (int i = 0; i < hits.Count; ++i)
            {
                hits[i].DecHP(Caster, Dmg, (Skill.BaseSkill)null).Process();
            }
        }
        if (CollisionEffect != null)
        {
            Effect.BaseEffect.CreateEffectFromPrefab(CollisionEffect, transform.position);
        }
        Finish();
    }

    private void Finish()
    {
        time = -1.0f;
        Effect.BaseEffect effect = GetComponent<Effect.BaseEffect>();
        if (effect != null)
        {
            effect.Finish();
        }
        else
        {
            Destroy(gameObject);
        }
    }
}
