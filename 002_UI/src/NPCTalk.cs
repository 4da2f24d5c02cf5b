/*
 * Shows speech bubbles above one NPC, both on a timer and on click. Init and AddTalk supply the
 * Character and its talks. Start then runs a loop that, every 1 to 8 seconds, shows a weighted
 * non-Touch talk unless a bubble is still up. A left click that hits the same Character shows a
 * Touch talk, or a non-Touch one if there are none, and replaces any bubble still on screen.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Metadata;
using UI;
using UnityEngine;
using Util;
using Random=UnityEngine.Random;

public class NPCTalk : MonoBehaviour
{
    private Character Npc;
    private List<TalkNPC> listTalk = new List<TalkNPC>();
    private float talkTime;
    private bool talking = false;

    private UISpeechBubble speechBubble = null;

    public NPCTalk()
    {
        
    }

    public void AddTalk(TalkNPC talk)
    {
        listTalk.Add(talk);
    }

    public void Init(Character c)
    {
        Npc = c;
    }

    void Start()
    {
        StartCoroutine(Talk());
    }

    IEnumerator Talk()
    {
        while (true)
        {
            // The int overload of Range excludes its maximum, so the wait is a whole number from 1
            // to 8 seconds.
            talkTime = UnityEngine.Random.Range(1, 9);
            yield return new WaitForSeconds(talkTime);

            // A destroyed bubble compares equal to null under Unity's object equality, so this
            // only skips while the last bubble's four seconds are running.
            if (speechBubble != null)
            {
                continue;
            }

            TalkNPC talk = GetRandomTalk();
            // With no non-Touch talks the loop ends for good, but clicks can still show Touch
            // talks.
            if (talk == null)
                yield break;

            RunTalk(talk);
        }
    }

    /// <summary>
    /// Weighted pick by PER over non-Touch talks, or over Touch talks when touch is true: weights 2
    /// and 3 give index 0 to 4, where 0 and 1 pick the first and 2 to 4 the second.
    /// </summary>
    private TalkNPC GetRandomTalk(bool touch = false)
    {
        int per = 0;
        List<TalkNPC> subList = new List<TalkNPC>();
        foreach (var talk in listTalk)
        {
            if ((talk.Type == Enums.TalkNPC.Type.Touch) != touch)
            {
                continue;
            }
            subList.Add(talk);
            per += talk.PER;
        }

        if (subList.Count <= 0)
        {
            return null;
        }

        int index = Util.Random.IRange(0, per);
        int check = 0;
        foreach (var talk in subList)
        {
            check += talk.PER;
            if (index < check)
            {
                return talk;
            }
        }

        return null;
    }

    private void Touch()
    {
        // Touch talks take priority, and the second call falls back to the timed pool so a click
        // still gets a reply.
        TalkNPC talk = GetRandomTalk(true) ?? GetRandomTalk();
        if (talk == null)
            return;

        if (talking == true && speechBubble != null)
        {
            Destroy(speechBubble.gameObject);
        }
        RunTalk(talk);
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0) == false)
            return;

        Ray ray = CameraManager.GetMainCamera().ScreenPointToRay(Input.mousePosition);
        RaycastHit hit = new RaycastHit();

        // Layer mask 1 limits the ray to layer 0, within 1000 units.
        if (Physics.Raycast(ray, out hit, 1000, 1))
        {
            if (hit.collider.gameObject == null)
                return;

            Character c = hit.collider.GetComponent<Character>();
            if (c == null)
                return;

            // Every NPCTalk sees the same click, so only the instance whose own Character was hit
            // reacts.
            if ( c == Npc)
            {
                Touch();
            }
        }
    }

    public void RunTalk(TalkNPC talk)
    {
        string type = "ballon";
        float destroyTime = 4.0f;
        Metadata.Text text = talk.Text; 

        speechBubble = UIManager.Instance.Create<UISpeechBubble>(null);

        SyncPosition sync = speechBubble.gameObject.GetComponent<SyncPosition>();
        sync.Init(Npc.gameObject, false);

        speechBubble.Init(UISpeechBubble.BubbleType.Cloud, type, text);
        // Destroying after four seconds is what lets speechBubble read as null again in the Talk
        // loop.
        Destroy(speechBubble.gameObject, destroyTime);

        talking = true;
    }
}
