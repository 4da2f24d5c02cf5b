/*
 * Drives drag-to-aim for the cannon in the normal cannon mode. UserController consults CheckEvent
 * and CheckEnable for each input event. A tap on the collider named CannonInterFace selects the
 * cannon, a short tap elsewhere releases it, and a press on that collider while the cannon is
 * loaded makes this the current controller. Enable turns the component on, so Update runs
 * CannonControll every frame; that turns the drag vector behind the cannon into power, barrel
 * angle and colour feedback on the pull panel. CheckDisable ends aiming on mouse-up, and Disable
 * then decides whether to send the fire message.
 */
using UnityEngine;
using System;
using static Enums.Ingame;

namespace Controller
{
    public class CannonController : MonoBehaviour, ControllerInterface
    {
        /// <summary>
        /// Largest drag length, as a fraction of screen height, that CannonControll maps onto the
        /// cannon's power range.
        /// </summary>
        public const float MaxDragPosDistance = 0.3f;
        /// <summary>
        /// Power below minPower plus the cannon's added power marks the shot as ineffective, so
        /// releasing then does not fire.
        /// </summary>
        private const float minPower = 8;
        /// <summary>
        /// Barrel angle limits in degrees; CannonControll clamps the computed angle into this
        /// range.
        /// </summary>
        private const float minAngle = 1;
        private const float maxAngle = 80;
        /// <summary>
        /// Set by the constructor, so it refers to the most recently constructed instance; Refresh
        /// does nothing while it is null.
        /// </summary>
        public static CannonController Instance;
        public bool IsAiming;
        Vector3 cannonPos;
        /// <summary>
        /// Screen position of the last mouse press, recorded in CheckEnable and compared in
        /// CheckCanonRelease to tell a tap from a drag.
        /// </summary>
        Vector3 clickedMousePos;
        CharacterCannon cannon;
        /// <summary>
        /// Set on each aiming frame by CannonControll and read by Disable to decide whether
        /// releasing fires.
        /// </summary>
        private bool isEffectiveCannon;
        
        [SerializeField]
        private int PriorityValue = 1;
        /// <summary>
        /// Seconds spent without a break in the overcharge zone; reset when the drag leaves that
        /// zone or when a power-up is attempted.
        /// </summary>
        private float PowerUpTime;
        public int Priority
        {
            get { return this.PriorityValue; }
        }

        public CannonController()
        {
            Instance = this;
        }

        public void Init(CharacterCannon cannon)
        {
            this.cannon = cannon;
        }

        /// <summary>
        /// Binds to the player's ship cannon and registers with the UserController on the same
        /// GameObject, which orders controllers by Priority.
        /// </summary>
        void Awake()
        {            
            this.cannon = Scene.InGameScene.Instance.myShip.CharacterCannon;
            UserController userController = this.gameObject.GetComponent<UserController>();
            userController.AddController(this);
        }

        /// <summary>
        /// Starts disabled, so Update, and with it aiming, runs only between Enable and Disable;
        /// Refresh then reads the cannon from the scene's ship again.
        /// </summary>
        void Start()
        {
            this.enabled = false;
            Refresh();
        }

        /// <summary>
        /// Rebinds the live instance to the scene ship's cannon; does nothing before any instance
        /// exists.
        /// </summary>
        public static void Refresh()
        {
            if (Instance == null)
            {
                return;
            }

            Instance.cannon = Scene.InGameScene.Instance.myShip.CharacterCannon;
        }

        /// <summary>
        /// Gate for every event check: normal cannon mode, a loaded scene, not a region replay, a
        /// bound cannon, and the scene reporting that firing is possible. The mode check comes
        /// before the scene instance is touched.
        /// </summary>
        private bool CheckValuable()
        {
            if (ClientOption.Instance.cannonMode != CannonMode.Normal)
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

            if (Scene.InGameScene.Instance.IsFirePossible() == true)
            {
                return true;
            }

            return false;
        }

        public void OnUpdate()
        {

        }

        /// <summary>
        /// Consumes taps without taking over input. In Battle a mouse-up on the cannon selects it;
        /// otherwise a short tap elsewhere releases it. Selection is tested first, so a tap on the
        /// cannon never counts as a release. Returning true stops UserController from looking for a
        /// controller to enable.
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
                    if (this.CheckCanonSelect() == true)
                    {
                        return true;
                    }
                    if (this.CheckCanonRelease() == true)
                    {
                        return true;
                    }
                    break;

                case Scene.InGameScene.GameState.Dance:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Records the press position for the later release check, then asks CheckFire whether this
        /// press should start aiming; true makes UserController set this as current and call
        /// Enable.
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

                    if (CheckFire() == true)
                    {
                        return true;
                    }
                    break;

                case Scene.InGameScene.GameState.Dance:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Starts an aiming session. It hides the idle cannon effect, turns the component on so
        /// Update drives CannonControll, shows the pull panel following the cannon, hides the deck,
        /// and clears the accumulated added power and the power-up timer.
        /// </summary>
        public void Enable()
        {
            cannon.SetActiveCannonEffect(false);
            this.enabled = true;
            UI.CannonPullPanel cannonPullPanel = UIManager.Instance.Show<UI.CannonPullPanel>();
            Util.SyncPosition cannonPullPanelSync = cannonPullPanel.gameObject.GetComponent<Util.SyncPosition>();
            cannonPullPanelSync.Init(cannon.gameObject, false);

            IsAiming = true;
            cannonPos = CameraManager.Instance.CameraGO.WorldToScreenPoint(cannon.transform.position);
            UI.InGameDeckPanel deckPanel;
            if (UIManager.Instance.TryGetPanel<UI.InGameDeckPanel>(out deckPanel))
            {
                deckPanel.HideDeck();
            }
            cannon.ResetAddPower();
            PowerUpTime = 0.0f;
        }

        /// <summary>
        /// Any mouse-up ends the aiming session; UserController then calls Disable.
        /// </summary>
        public bool CheckDisable(string eventName)
        {
            if (Input.GetMouseButtonUp(0) == true)
            {
                return true;
            }
            return false;
        }
        void Destroy()
        { 
        }
        Effect.BaseEffect cannonChargeEffect;
        /// <summary>
        /// Ends aiming and restores the scene: normal time scale, parabola off, idle effect back,
        /// pull panel hidden and charge effect off. Only then does it decide whether to fire.
        /// </summary>
        public void Disable()
        {
            Time.timeScale = 1;
            cannon.ParabolaDisable();
            cannon.SetActiveCannonEffect(true);
            UIManager.Instance.Hide<UI.CannonPullPanel>();
            this.enabled = false;
            IsAiming = false;
            cannon.Dispressed();
            if (cannonChargeEffect != null)
            {
                cannonChargeEffect.gameObject.SetActive(false);
            }

                     
            // With a gunpowder cost below 100 the shot is dropped and power reset, however the aim
            // looked.
            if (UserDataManager.Instance.GunpowderCost < 100)
            {
                cannon.Power = 0.1f;
                return;
            }
            // A failed tutorial parabola check cancels the shot even if the drag itself was
            // effective.
            if (cannon.CheckTutorialParabola() == false)
            {
                isEffectiveCannon = false;
                cannon.Power = 0.1f;
            }
            if (isEffectiveCannon == false)
            {
                return;
            }

            // In the tutorial, the fire message uses the tutorial parabola's power and angle,
            // scaled by 100 and truncated to integers; for example, power 12.345 becomes 1234.
            if (cannon.GetTutorialCannonOn() == true)
            {
                cannon.MsgFireCharacter(
                            (int)(cannon.tutorialDotParabola.Power * 100),
                            (int)(cannon.tutorialDotParabola.Angle * 100), 0,
                            0);                
                cannon.Power = 0.1f;
                return;
            }

            // Outside the tutorial, an effective aim fires with the parameterless message.
            cannon.MsgFireCharacter();
            cannon.Power = 0.1f;
        }
            
        void Update()
        {
            CannonControll();
        }
        /// <summary>
        /// A mouse-up within 5 pixels of the press (squared distance 25) releases the cannon if its
        /// ray hits nothing or hits anything other than the cannon collider. A longer drag, or a
        /// tap on the cannon, returns false.
        /// </summary>
        public bool CheckCanonRelease()
        {
            if (!Input.GetMouseButtonUp(0))
            {
                return false;
            }
            if ((clickedMousePos - Input.mousePosition).sqrMagnitude > 25)
            {
                return false;
            }
            Ray ray = CameraManager.GetMainCamera().ScreenPointToRay(Input.mousePosition);
            RaycastHit hitInfo = new RaycastHit();

            if (Physics.Raycast(ray, out hitInfo))
            {
                if ((hitInfo.collider.gameObject == null) || (hitInfo.collider.name != "CannonInterFace"))
                {
                    cannon.Released();
                    return true;
                }
            }
            else
            {
                cannon.Released();
                return true;
            }
            return false;
        }

        /// <summary>
        /// A mouse-up whose ray hits the collider named CannonInterFace selects the cannon and
        /// consumes the event.
        /// </summary>
        public bool CheckCanonSelect()
        {
            if (!Input.GetMouseButtonUp(0))
            {
                return false;
            }
            Ray ray = CameraManager.GetMainCamera().ScreenPointToRay(Input.mousePosition);
            RaycastHit hitInfo = new RaycastHit();

            if (Physics.Raycast(ray, out hitInfo))
            {
                if ((hitInfo.collider.gameObject != null) && hitInfo.collider.name == "CannonInterFace")
                {
                    cannon.Selected();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Only a fresh press in Battle on the loaded cannon's collider starts aiming; Pressed is
        /// called before UserController enables this controller.
        /// </summary>
        public bool CheckFire()
        {
            if (Scene.InGameScene.Instance.GetState() != Scene.InGameScene.GameState.Battle)
            {
                return false;
            }

            if (!Input.GetMouseButtonDown(0))
            {
                return false;
            }

            if (!cannon.IsLoaded)
            {
                return false;
            }

            Ray ray = CameraManager.GetMainCamera().ScreenPointToRay(Input.mousePosition);
            RaycastHit hitInfo = new RaycastHit();

            if (Physics.Raycast(ray, out hitInfo))
            {
                if ((hitInfo.collider.gameObject != null) && (hitInfo.collider.name == "CannonInterFace"))
                {
                    cannon.Pressed();
                  
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Runs every frame while enabled. The drag is the vector from the mouse to the cannon, so
        /// pulling down and left of the cannon aims up and right. Its length, as a fraction of
        /// screen height, sets Power between the cannon's added power and its full power.
        /// </summary>
        private void CannonControll()
        {            
            CameraManager.Instance.CameraShake(0, 0);
            cannon.ParabolaEnable();
            this.cannonPos = CameraManager.Instance.CameraGO.WorldToScreenPoint(cannon.transform.position);
                        
            Vector3 clickedPos = Input.mousePosition;
            clickedPos.x = Mathf.Min(cannonPos.x, Input.mousePosition.x);
            clickedPos.y = Mathf.Min(cannonPos.y, Input.mousePosition.y);
            // Points from the mouse to the cannon, so the barrel faces away from the drag. For
            // example, a 216 px drag on a 1080 px tall screen gives dist 0.2, two thirds of
            // MaxDragPosDistance.
            Vector2 clickedToPos = cannonPos - Input.mousePosition;
            float dist = clickedToPos.magnitude / Screen.height;
            float rate = Util.Math.ValueToRate(0, MaxDragPosDistance, dist);
            cannon.Power = Util.Math.RateToValue(cannon.GetAddPower(), cannon.GetPower(), rate);

            cannon.TutorialCannonPossibleCheck();
            UI.CannonPullPanel cannonPullPanel = UIManager.Instance.Get<UI.CannonPullPanel>();
            // The shot is ineffective, with fire disabled and the panel red, if the pull is too
            // weak. The same happens if the mouse's x plus y exceeds the cannon's, which puts it
            // on the far side of the diagonal through the cannon rather than behind it.
            if (cannon.Power < (minPower + cannon.GetAddPower()) || (Input.mousePosition.x + Input.mousePosition.y) > (cannonPos.x + cannonPos.y))
            {
                isEffectiveCannon = false;
                cannon.FireDisable();
                Color scaleRed = Color.red;
                cannonPullPanel.SetColor(scaleRed);
            }
            else
            {
                cannon.FireEnable();
                isEffectiveCannon = true;
                // In the tutorial, the colour shows whether the aim matches the tutorial parabola:
                // green with 0.9 green for a match, red otherwise.
                if (cannon.GetTutorialCannonOn() == true)
                {
                    if (cannon.CheckTutorialParabola() == true)
                    {
                        Color scaleGreen = Color.green;   
                        scaleGreen.g = 0.9f;
                        cannonPullPanel.SetColor(scaleGreen);
                        cannon.SetParabolaColor(scaleGreen);
                    }
                    else
                    {
                        Color scaleRed = Color.red;
                        cannonPullPanel.SetColor(scaleRed);
                        cannon.SetParabolaColor(scaleRed);
                    }
                }
                else
                {                   

                    // Overcharge zone: more than 11 above full power, at a user level of at least
                    // the power-up opening level. Staying here adds frame time to PowerUpTime;
                    // each time it passes Config.Cannon.PowerUpTime, the timer resets and a
                    // power-up is attempted. This test sees Power before the clamp below, because
                    // Power is recomputed from the drag every frame.
                    if (cannon.Power > (cannon.GetPower() + 11) 
                        && UserDataManager.Instance.UserLevel >= Config.OpenLevel.CannonPowerUp)
                    {
                        // Created once on first overcharge and reused; later frames only toggle
                        // it.
                        if (cannonChargeEffect == null)
                        {                            
                            cannonChargeEffect = Effect.BaseEffect.CreateEffectFromPrefab(Scene.InGameScene.EffectAssetBundles.FX_Cannon_charge, cannon.gameObject, cannon.gameObject);
                        }
                    cannonChargeEffect.gameObject.SetActive(cannon.IsPossiblePowerUp());
                    Color scaleWhite = new Color(1, 0.25f, 0);
                    cannon.SetParabolaScale(1.5f);
                    cannon.SetParabolaColor(scaleWhite);
                    cannonPullPanel.SetColor(scaleWhite);
                        PowerUpTime += Time.deltaTime;
                        if (PowerUpTime > Config.Cannon.PowerUpTime)
                        {
                            PowerUpTime = 0;
                            if (cannon.AddPowerUp(Config.Cannon.PowerUp) == true)
                            {
                                
                                Effect.BaseEffect.CreateEffectFromPrefab(Scene.InGameScene.EffectAssetBundles.FX_Cannon_Ready, cannon.gameObject,cannon.gameObject);
                                
                                // A successful power-up zooms the camera out by 4, capped at 20.
                                // For example, 14 goes to 18, 18 goes to 22 and is capped to 20,
                                // and 20 or more is left unchanged.
                                if (CameraManager.Instance.orthoDestSize < 20)
                                {
                                    CameraManager.Instance.orthoDestSize += 4;
                                    if (CameraManager.Instance.orthoDestSize > 20)
                                    {
                                        CameraManager.Instance.orthoDestSize = 20;
                                    }                                    
                                    CameraManager.Instance.SetOrthoDestSize(CameraManager.Instance.orthoDestSize);
                                }
                            }
                        }

                    }
                    else if (cannon.Power > cannon.GetPower())
                    {
                        // Above full power but below the overcharge threshold, the charge effect
                        // is turned off and the power-up timer cleared, so power-ups need an
                        // unbroken stay in the overcharge zone.
                        if (cannonChargeEffect != null)
                        {
                            cannonChargeEffect.gameObject.SetActive(false);
                        }
                        Color scaleWhite = new Color(1, 0.6f, 0);
                        cannon.SetParabolaScale(1.5f);
                        cannon.SetParabolaColor(scaleWhite);
                        cannonPullPanel.SetColor(scaleWhite);
                        PowerUpTime = 0.0f;
                    }
                    else
                    {
                        // At or below full power the panel shows translucent white and the timer
                        // is cleared.
                        if (cannonChargeEffect != null)
                        {
                            cannonChargeEffect.gameObject.SetActive(false);
                        }
                        PowerUpTime = 0.0f;
                        cannonPullPanel.SetColor(new Color(1, 1, 1, 0.6f));
                    }
                }
            }
            // The clamp comes after the zone checks, so the parabola and pull scale never exceed
            // full power; pullRate then runs from 0 to 1 and the panel scale from 0 to 2.
            cannon.Power = Mathf.Min(cannon.Power, cannon.GetPower());

            float pullRate = cannon.Power / cannon.GetPower();
            cannonPullPanel.PullScale(pullRate * 2);

            float theta;
            Vector3 rotation = Vector3.zero;
            // A zero drag vector keeps the previous barrel angle.
            if (clickedToPos.magnitude == 0)
            {
                return;
            }

            try
            {
                // Converts the drag vector to degrees. For a negative x with a non-positive angle
                // the value is mirrored: (-1,-1) gives -135 and becomes -45. The result is then
                // clamped to 1..80, so (1,1) gives 45, (-1,1) gives 135 and becomes 80, and -45
                // becomes 1.
                float rad = Mathf.Atan2(clickedToPos.y, clickedToPos.x);
                theta = (rad * 180 / Mathf.PI);
                if (clickedToPos.x < 0)
                {
                    if (theta > 0)
                    { 
                    }
                    else
                    {
                        theta = -(180+theta);
                    }                    
                }
                
                theta = Mathf.Min(theta, maxAngle);
                theta = Mathf.Max(theta, minAngle);
                // Only the z rotation of the barrel body changes; x and y keep their current
                // values.
                rotation = cannon.body.transform.eulerAngles;
                rotation.z = theta;
                cannon.body.transform.rotation = Quaternion.Euler(rotation);
                cannonPullPanel.AngleSet(theta);
            }
            catch
            { }
        }
    }
}
