using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Presses the Button on the Animator's GameObject when this state is exited.
/// </summary>
public class CallButtonClickEventOnStateExit : StateMachineBehaviour
{
	// OnStateExit is called when a transition ends and the state machine finishes evaluating this state
	override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		var btn = animator.gameObject.GetComponent<Button>();

		// Default pointer data reports the left button, which Button requires before invoking
		// onClick. Inactive or non-interactable buttons still ignore the press.
		PointerEventData data = new PointerEventData(EventSystem.current);
		btn.OnPointerClick(data);
	}
}
