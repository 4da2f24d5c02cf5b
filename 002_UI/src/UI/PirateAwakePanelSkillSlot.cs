/*
 * Skill slot that caches the awake panel and its own Animator in Start, so Play can jump straight
 * to a named animation state afterwards.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using PirateAwakePanel = UI.PirateAwakePanel_New;

namespace UI{
	public class PirateAwakePanelSkillSlot : SkillInfo{
		private PirateAwakePanel mainPanel;
		private Animator animator;

		public PirateAwakePanelSkillSlot(){}

		void Start(){
			mainPanel = UIManager.Instance.Get<PirateAwakePanel>();
			animator = GetComponent<Animator>();
		}

		public void Play(string aniname){
			animator.Play(aniname);
		}
	}
}
