using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs a stage event (tutorial or guide script) named by its file in the data_event bundle: one
/// step per non-empty line, each waiting for a tap. IsRunning holds until the last step is passed.
/// </summary>
public class StageEventManager : PersistentSingleton<StageEventManager>
{
    private Queue<string> steps = new Queue<string>();

    public bool IsRunning
    {
        get { return steps.Count > 0; }
    }

    public void LoadEvent(string eventName)
    {
        TextAsset script = ResourceManagerNew.Instance.Load<TextAsset>("data_event.unity3d", eventName);
        if (script == null)
        {
            Debug.Log("No stage event " + eventName);
            return;
        }
        steps.Clear();
        foreach (string line in script.text.Split('\n'))
        {
            if (line.Trim().Length > 0)
            {
                steps.Enqueue(line.Trim());
            }
        }
    }

    void Update()
    {
        if (steps.Count > 0 && Input.GetMouseButtonDown(0))
        {
            steps.Dequeue();
        }
    }
}
