/*
 * Animator state behaviour that runs callbacks set by Init: one when the state is entered and one
 * when it is exited. A callback left null is skipped.
 */
using Scene;
using UnityEngine;
using UnityEngine.UI;

public class UIMaptoolState : StateMachineBehaviour
{
    public delegate void UIMaptoolEvent();
    UIMaptoolEvent aniFinished;
    UIMaptoolEvent aniStarted;
    public FadeInterface fadeObject;

    /// <summary>
    /// The first argument runs on state enter and the second on state exit.
    /// </summary>
    public void Init(UIMaptoolEvent s, UIMaptoolEvent e)
    {
        aniStarted = s;
        aniFinished = e;
    }

    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (aniStarted != null) aniStarted();
    }

    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (aniFinished != null) aniFinished();
    }
}
