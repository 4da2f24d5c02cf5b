/*
 * Shows one line of story dialogue with a character portrait and advances it when the player
 * clicks, presses escape or is in skip mode. The first press reveals any text still being typed
 * out, and the next press plays the disappear animation. While that animation runs, aniWaiting
 * stops Update, and the animator's fade behaviours call AniFinished, which sets IsDone and hides
 * the panel. The Init overload that takes a faceId also loads the portrait.
 */
namespace UI
{
	/// <summary>
	/// 副本中剧情对话面板，该面板为栈面板。用于辅助展现剧情对话
	/// </summary>
	[UIManager.UIAtt("CharacterTalkPanel")]
	public class CharacterTalkPanel : UITextPrinter
	{
		/// <summary>
		/// 子节点的动画播放器
		/// </summary>
		[UnityEngine.SerializeField]
		private UnityEngine.Animator animator;

		/// <summary>
		/// 切换界面时播放动画预留标记
		/// </summary>
		private bool aniWaiting = false;

		/// <summary>
		/// 表明该对话界面中的对话已经完成（不代表动画播放完毕）
		/// </summary>
		public bool IsDone = false;
        /// <summary>
        /// 立绘图片
        /// </summary>
        [UnityEngine.SerializeField]
        private UnityEngine.UI.Image Face;
        private int FaceId;
		/// <summary>
		/// 重写IsStackable，始终返回true
		/// </summary>
		/// <returns></returns>
		public override bool IsStackable()
		{
			return true;
		}

        public override bool CanEscape()
        {
            return true;
        }
        public override void OnClickEscape()
        {
            this.OnAnyKeyDown();
        }
		protected override void Update()
		{
			// While the disappear animation plays, printing and input are paused, so an extra
			// click cannot restart the animation.
			if (aniWaiting) return;
			base.Update();
			// In skip mode this fires every frame, so the text finishes on one frame and the close
			// animation starts on the next.
			if (UnityEngine.Input.GetMouseButtonDown(0) || SkipPanel.GetIsSkiping())
				OnAnyKeyDown();
		}

		/// <summary>
		/// 当点击或空格时
		/// </summary>
		private void OnAnyKeyDown()
		{
			//如果对话内容全部显示出来
			if (this.DialogText.IsDone)
			{
				animator.Play("CharacterTalk_DisAppear");
				aniWaiting = true;
			}
			//如果对话内容没有完全显示出来，调用字符串立即显示完毕的方法
			else
			{
				// Setting the shown length to the full text length reveals all of it at once, so
				// the next press takes the branch above.
				SetStringLength(DialogText.TextString.Length);
			}
		}

		#region Load
        public void Init(Metadata.Text metadata,int faceId)
        {
            Init(metadata);
            // FaceId must be set before OnLoaded, because OnLoaded looks up the card again by this
            // id.
            FaceId = faceId;
            Metadata.Card d = TableDataManager.GetMetadata<Metadata.Card>(faceId);
            ResourceManagerNew.Instance.Load(d);
            OnLoaded();
        }
        public void OnLoaded()
        {
            Metadata.Card d = TableDataManager.GetMetadata<Metadata.Card>(FaceId);
            this.Face.sprite = d.GetCharacterSpriteAsset();
        }
		public override void Init(Metadata.Text metadata)
		{
			base.Init(metadata);
			IsDone = false;
			aniWaiting = false;
			RefreshUI();
		}

		#endregion

		#region Animations

		private void Awake()
		{
			// Each fade state behaviour on the animator gets these callbacks, so the panel learns
			// when a fade animation starts and finishes.
			var fadeStates = animator.GetBehaviours<FadePanelFadeState>();
			foreach (var fadeState in fadeStates)
				fadeState.Init(AniStart, AniFinished);
		}

		private void AniStart()
		{ }

		private void AniFinished()
		{
			// IsDone is set before hiding, so code polling it sees the dialogue as finished.
			IsDone = true;
			UIManager.Instance.Hide<CharacterTalkPanel>();
		}

		#endregion
	}
}
