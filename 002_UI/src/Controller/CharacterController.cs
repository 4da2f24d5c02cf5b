/*
 * Handles single presses on the battlefield in normal cannon mode. In the dance state, a press on
 * the right half of the screen calls DanceRight and any other press calls DanceLeft. In other
 * states, a raycast that hits a character on the player's team is passed to the scene's selection
 * check. CheckEnable always returns false, so UserController never makes this the current
 * controller through OnEvent; only CheckEvent acts there.
 */
using UnityEngine;
using static Enums.Ingame;

namespace Controller
{
    public class CharacterController : MonoBehaviour, ControllerInterface
    {
        private CharacterCannon cannon;   
        [SerializeField]
        private int PriorityValue = 2;
        public int Priority
        {
            get { return PriorityValue; }
        }

        void Awake()
        {
            this.cannon = Scene.InGameScene.Instance.myShip.CharacterCannon;
            UserController userControll = this.gameObject.GetComponent<UserController>();
            userControll.AddController(this);
        }

        public void OnUpdate()
        {

        }

        /// <summary>
        /// Returning true consumes the press so UserController stops searching. Events that are not
        /// fresh presses, other modes and replays pass through.
        /// </summary>
        public bool CheckEvent(string eventName)
        {
            if (Scene.InGameScene.Instance == null)
            {
                return false;
            }

            if (Scene.InGameScene.SceneOption.Mode == Enums.Ingame.GameMode.RegionReplayPVP)
            {
                return false;
            }

            if (Input.GetMouseButtonDown(0) == false)
            {
                return false;
            }
            if (ClientOption.Instance.cannonMode != Enums.Ingame.CannonMode.Normal)
            {
                return false;
            }
            if (Scene.InGameScene.Instance.GetState() == Scene.InGameScene.GameState.Dance)
            {
                // For example, on a 1080 px wide screen x 600 dances right, while x 540 or less
                // dances left.
                float screenCenterpos = Screen.width * 0.5f;
                if (Input.mousePosition.x > screenCenterpos)
                {
                    Scene.InGameScene.Instance.DanceRight();
                }
                else
                {
                    Scene.InGameScene.Instance.DanceLeft();
                }
                return true;
            }

            Ray ray = CameraManager.GetMainCamera().ScreenPointToRay(Input.mousePosition);
            RaycastHit hitInfo = new RaycastHit();
            if (Physics.Raycast(ray, out hitInfo))
            {
                if (hitInfo.collider.gameObject == null)
                {

                    return false;
                }
                Character toChar = hitInfo.collider.GetComponent<Character>();
                if (toChar == null)
                {
                    return false;
                }
                if (toChar.GetCurTeam() != Enums.Pirate.Team.My)
                {
                    return false;
                }
                // The scene's selection check alone decides whether the press is consumed.
                return Scene.InGameScene.Instance.OnCharacterSelectCheckEvent(toChar);
            }
            return false;
        }
        public bool CheckEnable(string eventName)
        {
            return false;
        }
        public void Enable()
        {
            this.enabled = true;            
        }

        public bool CheckDisable(string eventName)
        {
            if (Input.GetMouseButtonUp(0) == true)
            {
                return true;
            }
            return false;
        }
        public void Disable()
        {
            this.enabled = false;
        }
    }
}
