/*
 * Routes input among registered controllers by ascending Priority. In OnEvent, a current
 * controller keeps every event until its CheckDisable says stop. Otherwise each controller may
 * consume the event through CheckEvent, and failing that, the first whose CheckEnable passes
 * becomes current and is enabled. Update calls OnUpdate on each controller while the control panel
 * is enabled, and only on the cannon controller while the ship's cannon blocks cannon changes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UserController : MonoBehaviour
{
    ControllerInterface curentController;
    /// <summary>
    /// Keyed by Priority, so two controllers with equal priority cannot both register:
    /// SortedList.Add throws on a duplicate key.
    /// </summary>
    SortedList<int, ControllerInterface> Controllers = new SortedList<int, ControllerInterface>();

    /// <summary>
    /// Priorities in ascending order; every lookup into Controllers goes through this list, so
    /// lower numbers are asked first.
    /// </summary>
    List<int> PriorityList = new List<int>();

    UI.ControllPanel controllPanel;

    public void AddController(ControllerInterface controller)
    {
        this.Controllers.Add(controller.Priority, controller);
        this.PriorityList.Add(controller.Priority);
        this.PriorityList.Sort();
    }

    // Use this for initialization
    void Start()
    {
        PriorityList.Sort();
    }

    // Update is called once per frame
    void Update()
    {
        // The panel is looked up lazily, and frames are skipped until it exists.
        if (controllPanel == null)
        {
            if (UIManager.Instance.TryGetPanel<UI.ControllPanel>(out controllPanel) == false)
            {
                return;
            }
        }

        if (controllPanel.IsEnabled == false)
        {
            return;
        }
        ControllerInterface controller;

        bool BlockCannonChange = false;
        if (Scene.InGameScene.Instance != null && 
            Scene.InGameScene.Instance.myShip != null && 
            Scene.InGameScene.Instance.myShip.CharacterCannon != null &&
            Scene.InGameScene.Instance.myShip.CharacterCannon.BlockCannonChange > 0)
        {
            BlockCannonChange = true;
        }
        for (var i = 0; i < PriorityList.Count; i++)
        {
            controller = this.Controllers[PriorityList[i]];
            if (controller == null)
            {
                continue;
            }
            if (BlockCannonChange == true && !(controller is Controller.CannonController) )
            {
                continue;
            }
            controller.OnUpdate();
        }
    }

    public void OnEvent(string eventName)
    {
        // A current controller that disables is cleared before the search below, so the same event
        // can immediately enable another.
        if (curentController != null && curentController.CheckDisable(eventName) == true)
        {
            curentController.Disable();
            curentController = null;
        }

        if (curentController != null)
        {
            return;
        }

        ControllerInterface controller;
        // First pass: any controller may consume the event without becoming current; a consumed
        // event skips the enable pass.
        for (var i = 0; i < PriorityList.Count; i++)
        {
            controller = this.Controllers[PriorityList[i]];
            if (controller.CheckEvent(eventName) == true)
            {
                return;
            }
        }

        for (var i = 0; i < PriorityList.Count; i++)
        {
            controller = this.Controllers[PriorityList[i]];
            if (controller.CheckEnable(eventName) == true)
            {
                curentController = controller;
                controller.Enable();
                return;
            }
        }
    }
}
