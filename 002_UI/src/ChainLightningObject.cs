/*
 * Draws a chain-lightning effect that jumps from a caster to a target and then, on a timer, to
 * further targets near the last one hit. Init makes the first strike straight away. Each Update
 * tick after that picks a random eligible character within range of the current target and strikes
 * it. Each strike draws a short-lived line, notifies the receiver and records the victim in
 * targetedList, so no character is struck twice. The object destroys itself when its strike count
 * runs out, when the receiver or target is gone, or when no candidate is left.
 */
using UnityEngine;
using System.Collections.Generic;

public class ChainLightningObject : MonoBehaviour
{
    [SerializeField]
    LineRenderer thunderLinePrefap;

    public interface ThunderEventReciver
    {
        void ThunderRechedTarger(GameObject start, Character Target);
    };

    ThunderEventReciver reciver;

    /// <summary>
    /// Every character already struck; candidates found in this list are skipped, so one chain
    /// never hits the same character twice.
    /// </summary>
    List<Character> targetedList = new List<Character>();

    Character target;
    Enums.Pirate.Team targetTeam;

    float range;
    float timeInterval;

    int counter;

    float timer;

    public void Init(ThunderEventReciver reciver, GameObject caster, Character target, Enums.Pirate.Team targetTeam, int counter, float range, float timeInterval)
    {
        this.reciver = reciver;

        this.target = target;
        this.targetTeam = targetTeam;
        this.counter = counter;
        // Stored squared so it can be compared directly with sqrMagnitude; a range of 4 becomes
        // 16.
        this.range = range * range;
        this.timeInterval = timeInterval;
        // The first jump happens after only 1% of the interval, so the chain starts almost at once
        // and later jumps follow the full interval.
        this.timer = timeInterval * 0.01f;


        // 라인라인
        Lightning(caster, target);

        // The strike made in Init counts against the total, so a counter of 3 gives the Init
        // strike plus two timed jumps.
        this.counter--;
    }

    // Update is called once per frame
    void Update ()
    {
        // Ends the chain once every allowed strike has been made.
        if (counter == 0)
        {
            Destroy(gameObject);
            return ;
        }

        if (reciver == null || target == null)
        {
            Destroy(gameObject);
            return ;
        }

        // Counts down in real frame time.
        timer -= Time.deltaTime;
        if (timer > 0)
        {
            return ;
        }
        // Adds the interval instead of resetting, so time left over from a late frame carries into
        // the next wait and the jumps keep a steady pace.
        timer += timeInterval;
        
        // Candidates must be alive, on the target team, not engage-disabled, not struck before,
        // and within range of the current target rather than of the caster.
        List<Character> lam = new List<Character>();

        for (int i = 0; i < CharacterManager.Instance.CharacterList.Count; ++i)
        {
            Character lamb = CharacterManager.Instance.CharacterList[i];
            if (lamb.IsLive == false)
            {
                continue;
            }
            if (lamb.GetCurTeam() != targetTeam)
            {
                continue;
            }
            if (lamb.EngageDisable > 0)
            {
                continue;
            }
            if (targetedList.Contains(lamb))
            {
                continue;
            }

            if ((lamb.GetWorldPos() - target.GetWorldPos()).sqrMagnitude > range)
            {
                continue;
            }
            lam.Add(lamb);
        }

        // The chain ends early when no candidate is within reach.
        if (lam.Count == 0)
        {
            Destroy(gameObject);
            return ;
        }
        
        // Picks a random candidate, so the chain's path differs between casts.
        Character rnd = lam[Util.Random.IRange(0, lam.Count)];

        Lightning(target.gameObject, rnd);

        // The new victim becomes the centre of the next range search.
        target = rnd;
        counter--;
    }

    /// <summary>
    /// Draws one bolt between two objects, tells the receiver the bolt arrived and marks the target
    /// as struck.
    /// </summary>
    void Lightning(GameObject start, Character target)
    {
        LineRenderer line = CreateLine();

        Vector3 A = start.transform.position;
        // Both ends are raised half a unit and placed at z = -10, in front of the scene sprites.
        A.y += 0.5f;
        A.z = -10;

        Vector3 B = target.transform.position;
        B.y += 0.5f;
        B.z = -10;

        Vector3 DIF = B - A;

        float dif = DIF.magnitude;
        // Stretches short bolts symmetrically. Each end moves by half of DIF times (1.5 - dif), so
        // a 1-unit gap grows to 1.5 units and a 0.5-unit gap to 1.0.
        if (dif < 1.5f)
        {
            A -= DIF * (1.5f - dif) * 0.5f;
            B += DIF * (1.5f - dif) * 0.5f;

            dif = (B - A).magnitude;
        }

        // Width follows length but never drops below 3; a 10-unit bolt is 5 wide.
        float width = Mathf.Max(dif * 0.5f, 3f);

        line.SetPosition(0, A);
        line.SetPosition(1, B);

        line.SetWidth(width, width);

        // The bolt is only a flash and removes itself after a quarter second.
        Destroy(line.gameObject, 0.25f);

        if (reciver != null)
        {
            reciver.ThunderRechedTarger(start, target);
        }

        // Recorded after the callback, so every struck target, including the first from Init, is
        // excluded from later searches.
        targetedList.Add(target);
    }

    LineRenderer CreateLine()
    {
        LineRenderer line = GameObject.Instantiate<LineRenderer>(thunderLinePrefap);
        line.gameObject.SetActive(true);

        return line;
    }
}
