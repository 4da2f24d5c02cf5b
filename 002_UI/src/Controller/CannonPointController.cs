/*
 * Aims the cannon in point mode: while the mouse is held on a target, the cannon's power and angle
 * are solved toward that point every frame. UserController enables it through CheckEnable as soon
 * as the cannon is loaded in Battle, since CheckEvent never claims an event. While enabled, Update
 * runs CannonControll, which snaps the cursor to a navigation sector, sets the target, power and
 * barrel rotation, and colours the parabola red where a shot would not count. Disable then fires,
 * reloads the character or drops the shot. TutorialCannonPoint limits valid targets to within 3
 * units of a given position.
 */
using UnityEngine;
using System;
using UI;
using static Enums.Ingame;
using UnityEngine.Events;
using Enums;

namespace Controller
{
    public class CannonPointController : MonoBehaviour, ControllerInterface
    {
        public const float MaxDragPosDistance = 0.3f;
        private const float minPower = 8;
        private const float minAngle = 1;
        private const float maxAngle = 80;
        public static CannonPointController Instance;
        public bool IsAiming;
        Vector3 cannonPos;
        Vector3 clickedMousePos;
        CharacterCannon cannon;
        private bool isEffectiveCannon;

        [SerializeField]
        private int PriorityValue = 1;
        private float PowerUpTime;
        private Effect.BaseEffect cannonChargeEffect;

        /// <summary>
        /// Target the tutorial requires; while IsTutorial is set, aims farther than 3 units from it
        /// are rejected.
        /// </summary>
        private Vector3 TutorialPos = new Vector3();
        private bool IsTutorial;
        public int Priority
        {
            get { return this.PriorityValue; }
        }

        public CannonPointController()
        {
            Instance = this;
        }

        public void Init(CharacterCannon cannon)
        {
            this.cannon = cannon;
        }

        void Awake()
        {
            this.cannon = Scene.InGameScene.Instance.myShip.CharacterCannon;
            UserController userController = this.gameObject.GetComponent<UserController>();
            userController.AddController(this);
        }

        void Start()
        {
            this.enabled = false;
            Refresh();
        }

        public static void Refresh()
        {
            if (Instance == null)
            {
                return;
            }

            Instance.cannon = Scene.InGameScene.Instance.myShip.CharacterCannon;
        }

        /// <summary>
        /// Point mode only, and only while the loaded cannon is not already firing a character.
        /// </summary>
        private bool CheckValuable()
        {
            if (ClientOption.Instance.cannonMode != Enums.Ingame.CannonMode.Point)
            {
                return false;
            }

            if (Scene.InGameScene.Instance == null)
            {
                return false;
            }

            if (Scene.InGameScene.SceneOption.Mode == Enums.Ingame.GameMode.RegionReplayPVP)
            {
                return false;
            }

            if (cannon == null)
            {
                return false;
            }
            if (this.cannon.onFireChar == true)
            {
                return false;
            }

            if (cannon.IsLoaded == true)
            {
                return true;
            }
            return false;
        }

        public void OnUpdate()
        {

        }

        /// <summary>
        /// Both state cases fall through, so this controller never consumes an event and always
        /// leaves the choice to CheckEnable.
        /// </summary>
        public bool CheckEvent(string eventName)
        {
            if (this.CheckValuable() == false)
            {
                return false;
            }

            Scene.InGameScene.GameState curState = Scene.InGameScene.Instance.GetState();
            switch (curState)
            {
                case Scene.InGameScene.GameState.Battle:
                    break;

                case Scene.InGameScene.GameState.Dance:
                    break;
            }
            return false;
        }

        /// <summary>
        /// In Battle any event passes once CheckValuable holds, so this becomes the current
        /// controller as soon as the cannon is loaded.
        /// </summary>
        public bool CheckEnable(string eventName)
        {
            if (this.CheckValuable() == false)
            {
                return false;
            }
            Scene.InGameScene.GameState curState = Scene.InGameScene.Instance.GetState();
            switch (curState)
            {
                case Scene.InGameScene.GameState.Battle:
                    if (Input.GetMouseButtonDown(0) == true)
                    {
                        clickedMousePos = Input.mousePosition;
                    }
                    return true;

                case Scene.InGameScene.GameState.Dance:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Unlike normal mode, no pull panel is shown; feedback comes only from the parabola
        /// colour.
        /// </summary>
        public void Enable()
        {
            this.enabled = true;
            IsAiming = true;
            cannonPos = CameraManager.Instance.CameraGO.WorldToScreenPoint(cannon.transform.position);            
        }

        /// <summary>
        /// Ends aiming if the mode has switched away, the cannon is no longer loaded, or the mouse
        /// was released.
        /// </summary>
        public bool CheckDisable(string eventName)
        {
            if (ClientOption.Instance.cannonMode != Enums.Ingame.CannonMode.Point)
            {
                return true;
            }
            if (cannon.IsLoaded == false)
            {
                return true;
            }
            if (Input.GetMouseButtonUp(0) == true)
            {                
                return true;
            }
            return false;
        }
        void Destroy()
        {
        }
        /// <summary>
        /// Decides the outcome of the aim. In the tutorial, a target more than 3 units from
        /// TutorialPos returns before anything else and leaves IsTutorial set; a close target
        /// clears the flag and continues.
        /// </summary>
        public void Disable()
        {
            cannon.ParabolaDisable();
            this.enabled = false;
            IsAiming = false;
            cannon.Dispressed();
            bool wasTutorial = IsTutorial;
            if (IsTutorial == true)
            {
                Vector3 dir = cannon.GetTargetPos() - TutorialPos;
                if (dir.magnitude > 3.0f)
                {
                    return;
                }
                IsTutorial = false;
            }
            // With a gunpowder cost below 100, the character is deselected and nothing fires.
            if (UserDataManager.Instance.GunpowderCost < 100)
            {
                cannon.MsgDiseletCharacter();
                cannon.Power = 0.1f;
                return;
            }

            // Against an enemy whose figure is Coin, the cabin and waterfall flags are cleared so
            // they cannot block the shot.
            if (Scene.InGameScene.SceneOption.RegionBattleNormal != null
                && Scene.InGameScene.SceneOption.RegionBattleNormal.CurrentRegionEnemy.Figure == Enums.Region.FigureType.Coin)
            {
                cannon.dotParabola.IsCabin = false;
                cannon.dotParabola.WaterFall = false;
            }

            // Outside the tutorial, the shot is cancelled and the current character reloaded
            // instead of fired in any of these cases: release in the bottom fifth of the screen (y
            // 200 of 1080 is 0.185), a cabin or waterfall flag, or an unfinished parabola
            // calculation. A tutorial shot that passed the distance test fires anyway.
            float rate = (Input.mousePosition.y) / Screen.height;
            if (rate < 0.2f ||
                cannon.dotParabola.IsCabin ||
                cannon.dotParabola.WaterFall ||
                cannon.dotParabola.CalcComplete == false
                )
            {
                if (wasTutorial == false)
                {
                    if (cannon.GetCurCharacter() != null)
                    {
                        cannon.MsgLoadCharacter(cannon.GetCurCharacter());
                    }
                    return;
                }
            }
            if (cannon.IsLoaded == true)
            {
                cannon.MsgFireCharacter();
            }
            // Clears the target and the completion flag, so a later Disable sees CalcComplete
            // false until the parabola is computed again.
            cannon.SetTargetPos(Vector2.zero);
            cannon.dotParabola.CalcComplete = false;
        }

        void Update()
        {
            CannonControll();
        }        
        
        /// <summary>
        /// Runs every frame while enabled; the parabola is shown only while the button is held.
        /// </summary>
        private void CannonControll()
        {
            CameraManager.Instance.CameraShake(0, 0);
            if (Input.GetMouseButton(0) == true)
            {
                cannon.ParabolaEnable();

            }
            else
            {
                
                cannon.ParabolaDisable();
            }
            bool isPossiblePos = true;
            // Reads the target stored on the previous frame, because SetTargetPos runs further
            // down.
            if (IsTutorial == true)
            {
                isPossiblePos = false;
                Vector3 dir = cannon.GetTargetPos() - TutorialPos;
                if (dir.magnitude <= 3.0f)
                {                    
                    isPossiblePos = true;
                }
            }

            if (Scene.InGameScene.SceneOption.RegionBattleNormal != null
                && Scene.InGameScene.SceneOption.RegionBattleNormal.CurrentRegionEnemy.Figure == Enums.Region.FigureType.Coin)
            {
                cannon.dotParabola.IsCabin = false;
                cannon.dotParabola.WaterFall = false;
            }
            // Uses the same red conditions as the cancel test in Disable, without the completion
            // check but with the tutorial distance.
            float rate = (Input.mousePosition.y) / Screen.height;
            if (rate < 0.2f ||
                cannon.dotParabola.IsCabin ||
                cannon.dotParabola.WaterFall ||
                isPossiblePos == false
                )
            {
                cannon.SetParabolaColor(Color.red);
            }
            else
            {                
                cannon.SetParabolaColor(Color.white);
            }
            // Takes the world point under the cursor. Probes 1.1 units above and below it go to
            // NaviManager; when a sector comes back, the point written to hitPos2, raised by 0.1,
            // becomes the target.
            Vector2 hitPos = CameraManager.GetMainCamera().ScreenToWorldPoint(Input.mousePosition);
            Vector2 up_north = hitPos + Vector2.up * 1.1f;
            Vector2 down_north = hitPos - Vector2.up * 1.1f;

            Vector2 hitPos2 = new Vector2(); ;

            NaviSector draggingSectorWorld = NaviManager.Instance.GetCurMySectorWorldPos(up_north, down_north, ref hitPos2, true, null);
            if (draggingSectorWorld != null)
            {
                hitPos = hitPos2;
                hitPos += Vector2.up * 0.1f;
            }

          
            
            // Power and angle both come from the cannon and target positions, not from any drag
            // length.
            Util.Math.FireInfo info = Util.Math.GetFireInfoFromTowPos(cannon.transform.position, hitPos);

            cannon.SetTargetPos(hitPos);
            cannon.Power = info.PowerMag;

            Vector3 rotation = Vector3.zero;
            rotation = cannon.body.transform.eulerAngles;
            rotation.z = info.Angle;
            cannon.body.transform.rotation = Quaternion.Euler(rotation);

            // Updates the cannon and its dot parabola explicitly after the new target, power and
            // rotation are set.
            cannon.Update();
            cannon.dotParabola.Update();
        }        

        public bool GetIsTutorial()
        {
            return IsTutorial;
        }

        /// <summary>
        /// Turns on tutorial aiming toward pos; Disable clears it only after a release within 3
        /// units.
        /// </summary>
        public void TutorialCannonPoint(Vector3 pos)
        {
            IsTutorial = true;
            TutorialPos = pos;
        }
    }
}
