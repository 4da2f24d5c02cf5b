/*
 * Holds a region enemy metadata record given through Init, which stores it and then calls
 * RefreshUI.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    [UIManager.UIAtt("UIFigure")]
	public class UIFigure : UI{
		[SerializeField] Text nameText;
        Metadata.RegionEnemy meta;

		public void Init(Metadata.RegionEnemy meta){
            this.meta = meta;
			RefreshUI ();
		}
        public void OnClickStartButton(){
		}

		public override void RefreshUI(){
		}
	}
}
