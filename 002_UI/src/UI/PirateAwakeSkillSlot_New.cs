/*
 * Skill icon in the awakening panel. Init fills its SkillInfo as an awakening-sourced skill. Four
 * animation calls toggle one isOn flag, so each play or return runs only when the state actually
 * changes.
 */
using Metadata;
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
	/// <summary>
	/// 海盜覺醒視窗的技能 icon。
	/// </summary>
	public class PirateAwakeSkillSlot_New : MonoBehaviour
	{
		[SerializeField] private SkillInfo skillInfo;

		[SerializeField] private Animator animator;		//動畫

		private PirateAwakePanel_New mainPanel;


		/// <summary>
		/// Shared by both animation pairs. A finished play is skipped while a normal play is on,
		/// and either return method undoes either play.
		/// </summary>
		private bool isOn;


		public void Init(Metadata.Skill skillMeta, PirateAwakePanel_New mainPanel)
		{
			this.mainPanel = mainPanel;
			skillInfo.Init(skillMeta, Enums.Skill.SkillSourceType.Awake, false);
		}

		private void Start()
		{
			// Start replaces any panel given to Init with the one registered in UIManager.
			mainPanel = UIManager.Instance.Get<PirateAwakePanel_New>();
		}

		public void PlayAnim()
		{
			if (isOn)
				return;
			isOn = true;
			animator.Play("Awake_Skill_Slot");
		}

		public void ReturnAnim()
		{
			if (isOn == false)
				return;

			isOn = false;
			animator.Play("Awake_Skill_Slot_Return");
		}

		public void PlayFinishedAnim()
		{
			if (isOn)
				return;
			isOn = true;
			animator.Play("Awake_Skill_SlotFinished");
		}

		public void ReturnFinishedAnim()
		{
			if (isOn == false)
				return;

			isOn = false;
			animator.Play("Awake_Skill_SlotFinished_Return");
		}
	}
}
