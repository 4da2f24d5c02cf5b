using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs a stage event (tutorial or guide script) named by its file in the data_event bundle: one
/// step per non-empty line, each shown in the talk panel until its taps close it. IsRunning holds
/// until the last step's panel is done.
/// </summary>
public class StageEventManager : PersistentSingleton<StageEventManager>
{
    private Queue<string> steps = new Queue<string>();
    private UI.CharacterTalkPanel talkPanel;

    public bool IsRunning
    {
        get { return steps.Count > 0 || (talkPanel != null && !talkPanel.IsDone); }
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
        UIManager.Instance.Hide<UI.CharacterTalkPanel>();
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
        if (steps.Count > 0 && (talkPanel == null || talkPanel.IsDone))
        {
            // A script's line is the step's text, the same in every language column.
            Metadata.Text text = new Metadata.Text();
            string line = steps.Dequeue();
            foreach (string column in new[] { "KR", "EN", "JP", "CN", "TW" })
                typeof(Metadata.Text).GetField(column).SetValue(text, line);
            talkPanel = UIManager.Instance.Show<UI.CharacterTalkPanel>();
            talkPanel.Init(text);
        }
    }
}
