using UnityEngine;

public class FadePanelFadeState : StateMachineBehaviour
{
	public delegate void FadeEvent( );

	public FadeInterface		fadeObject;
	
	private FadeEvent			fadeStarted = null;
	private FadeEvent			fadeFinished = null;
	
	
	/// <summary>
	/// Each call replaces both callbacks. Passing null for either silences that notification only.
	/// </summary>
	public void Init(FadeEvent fadeStarted, FadeEvent fadeFinished)
	{
		this.fadeStarted = fadeStarted;
		this.fadeFinished = fadeFinished;
	}
	
	/// <summary>
	/// Fires every time the state is entered, so a replayed fade reports a start again.
	/// </summary>
	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		if (fadeStarted != null)
		{
			fadeStarted();
		}
	}

	// OnStateExit is called when a transition ends and the state machine finishes evaluating this state
	override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		if (fadeFinished != null) 
		{
			fadeFinished();
		}
	}
}
