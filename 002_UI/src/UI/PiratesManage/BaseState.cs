/*
 * Base for crew-panel states: every lifecycle and coin hook is an empty virtual that subclasses
 * override as needed.
 */
namespace UI.PiratesManage {
	public class BaseState {
		protected PiratesManagePanel mainPanel;
		
		public BaseState () {}
		
		/// <summary>
		/// Ignores its argument and looks the panel up through UIManager instead.
		/// </summary>
		public virtual void Init(PiratesManagePanel mainPanel){
			this.mainPanel = UIManager.Instance.Get<PiratesManagePanel> ();
		}
		
		public virtual void PreState () {}
		
		public virtual void OnStartState (object data = null) {}
		public virtual void OnFirstState () {}
		public virtual void OnExitState () {}
		public virtual void OnScrollClosed () {}
		public virtual void OnSelectCoin (UIPiratesManageItemSlot slot) {}
		public virtual void OnSelectCoin (UIPiratesManagePirateSlot slot) {}
		public virtual void OnCreateCoin (UIPiratesManageItemSlot slot) {}
		public virtual void OnCreateCoin (UIPiratesManagePirateSlot slot) {}
		public virtual void OnConfirm(){}
		public virtual void OnClose(){}
		public virtual void Update(){}
	}
}
