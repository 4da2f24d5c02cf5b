/*
 * Mast and yard list for the map tool. Awake trims the resource bar to the profile and puts the
 * scene into CreateMode with MastYard as the create type, then refreshes each icon's count. Open
 * refreshes again before playing its animation. OnClickBack plays the back animation, shows the
 * main panel, restores profile, gold and gem resources and returns the scene to Menu.
 */
using UnityEngine;
using UnityEngine.UI;
using Schema.Data;
using Metadata;
using Util;
using Scene;

namespace UI
{
    [UIManager.UIAtt("MapToolYardMastListPanel")]
    public class MapToolYardMastListPanel : UI
    {
        Animator animator;
        
        [SerializeField]
        UIMapToolMastYardIcon[] listIcon;
        
        void Awake()
        {
            animator = gameObject.GetComponent<Animator>();

            ResourcePanel resourcePanel;
            if (UIManager.Instance.TryGetPanel<ResourcePanel>(out resourcePanel))
            {
                resourcePanel.RemoveResourcePanel(ResourcePanel.ResourceType.AllNomals);
                resourcePanel.AddResourcePanel(ResourcePanel.ResourceType.Profile);
                resourcePanel.RefreshUI();
            }

            MapToolScene.Instance.SceneState = MapToolScene.SceneStateType.CreateMode;
            MapToolScene.Instance.curCreateType = MapToolScene.CreateType.MastYard;

            RefreshUI();
        }

        public void RefreshUI()
        {
            foreach (var eachSlot in listIcon)
            {
                eachSlot.RefreshCount();
            }
        }

        public void OnClickBack()
        {
            animator.Play("CloseForBack");

            UIManager.Instance.Show<MaptoolMainPanel>();

            ResourcePanel resourcePanel;
            if (UIManager.Instance.TryGetPanel<ResourcePanel>(out resourcePanel))
            {
                resourcePanel.RemoveResourcePanel(ResourcePanel.ResourceType.AllNomals);
                resourcePanel.AddResourcePanel(ResourcePanel.ResourceType.Profile);
                resourcePanel.AddResourcePanel(ResourcePanel.ResourceType.Gold);
                resourcePanel.AddResourcePanel(ResourcePanel.ResourceType.Gem);
                resourcePanel.RefreshUI();
            }
            MapToolScene.Instance.SceneState = MapToolScene.SceneStateType.Menu;
        }

        public void Open()
        {
            // Counts are refreshed on every Open, so changes made while the panel was closed show
            // when it reappears.
            RefreshUI();
            animator.Play("Open");
        }

        public void Close()
        {
            animator.Play("Close");
        }
    }
}
