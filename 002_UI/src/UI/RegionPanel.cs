/*
 * Region screen whose close button switches to the free mode panel and shows the resource bar with
 * all normal resources.
 */
using UnityEngine;

namespace UI
{
    [UIManager.UIAtt("RegionPanel")]
    public class RegionPanel : MonoBehaviour
    {

	    [SerializeField] int displayedFigureNum;
	    [SerializeField] Transform[] figureParents;

	    public void Start(){
        }

	    public void OnCloadButtonClick(){
		    UIManager.Instance.Show<InGameFreeModePanel>();
		    UIManager.Instance.Hide<RegionPanel>();

		    ResourcePanel pn = UIManager.Instance.Show<ResourcePanel>();
		    pn.AddResourcePanel(ResourcePanel.ResourceType.AllNomals);
		    pn.RefreshUI();
	    }
    }
}
