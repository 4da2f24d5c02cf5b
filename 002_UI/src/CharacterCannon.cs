using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The ship's cannon. Pirates picked from the deck are loaded; a shot launches each loaded pirate
/// from the cannon with the current power along the barrel angle (or, with a target point, on the
/// arc to that point) and costs 100 gunpowder a pirate. Multishot (slot swap) keeps several
/// pirates loaded and fires them one after another.
/// </summary>
public class CharacterCannon : MonoBehaviour
{
    const float BasePower = 28f;
    const float PowerPerLevel = 1f;
    const int MaxSlots = 3;
    const float MultiShotDelay = 0.2f;

    /// <summary>
    /// The barrel; its z rotation is the firing angle.
    /// </summary>
    public GameObject body;
    public DotParabola dotParabola;
    public DotParabola tutorialDotParabola;
    [SerializeField]
    private GameObject cannonEffect;
    /// <summary>
    /// Collider the cannon controller looks for under a touch.
    /// </summary>
    [SerializeField]
    private BoxCollider CannonInterFace;

    public float Power = 0.1f;
    public float MaxPower = BasePower;
    /// <summary>
    /// Above zero while the loaded pirate may not be changed.
    /// </summary>
    public int BlockCannonChange = 0;
    /// <summary>
    /// True while a shot is under way.
    /// </summary>
    public bool onFireChar = false;

    private float addPower = 0f;
    private float angleSpread = 0f;
    private bool slotSwap = false;
    private bool tutorialPossible = false;
    private float dotScale = -1f;
    private Vector2 targetPos = Vector2.zero;
    private List<Character> selectedCharacters = new List<Character>();

    void Awake()
    {
        if (CannonInterFace != null)
        {
            CannonInterFace.size = new Vector3(3f, 3f, 1f);
        }
        if (tutorialDotParabola != null)
        {
            tutorialDotParabola.gameObject.SetActive(false);
        }
        ParabolaDisable();
    }

    /// <summary>
    /// Power grows with the ship's power level, the spread of the angle shrinks with accuracy.
    /// </summary>
    public void Init(Data.Ship data)
    {
        int powerLevel = 1;
        int accuracyLevel = 1;
        if (data != null && data.SchemaData != null)
        {
            powerLevel = Mathf.Max(1, data.SchemaData.PowerLevel);
            accuracyLevel = Mathf.Max(1, data.SchemaData.AccuracyLevel);
        }
        MaxPower = BasePower + (powerLevel - 1) * PowerPerLevel;
        angleSpread = Mathf.Max(0f, 3f - (accuracyLevel - 1) * 0.3f);
        addPower = 0f;
        Power = 0.1f;
    }

    public bool IsLoaded
    {
        get { return GetCurCharacter() != null; }
    }

    public float GetPower()
    {
        return MaxPower + addPower;
    }

    public float GetAddPower()
    {
        return addPower;
    }

    public void ResetAddPower()
    {
        addPower = 0f;
    }

    public bool IsPossiblePowerUp()
    {
        return GetPower() + Config.Cannon.PowerUp <= Config.Cannon.MaxPower;
    }

    public bool AddPowerUp(int power)
    {
        if (!IsPossiblePowerUp())
        {
            return false;
        }
        addPower += power;
        return true;
    }

    public float GetAngle()
    {
        if (body == null)
        {
            return 45f;
        }
        float angle = body.transform.eulerAngles.z;
        return angle > 180f ? angle - 360f : angle;
    }

    // ---- loading

    /// <summary>
    /// The pirate fired next; pirates that died, left or already flew are dropped first.
    /// </summary>
    public Character GetCurCharacter()
    {
        selectedCharacters.RemoveAll(c => c == null || !c.IsLive || !c.gameObject.activeSelf || c.GetIsFiring());
        return selectedCharacters.Count > 0 ? selectedCharacters[0] : null;
    }

    public int GetSelectedCharacterSize()
    {
        GetCurCharacter();
        return selectedCharacters.Count;
    }

    public bool IsContainCharacter(Character c)
    {
        return c != null && selectedCharacters.Contains(c);
    }

    public Enums.CardMeta.ClassType GetLoadedClassType()
    {
        Character c = GetCurCharacter();
        return c == null ? Enums.CardMeta.ClassType.Sword : c.metadata.Class;
    }

    /// <summary>
    /// Makes c the pirate fired next. With multishot it joins the loaded ones (up to three),
    /// otherwise it replaces them.
    /// </summary>
    public void MsgLoadCharacter(Character c)
    {
        if (c == null || !c.IsLive)
        {
            return;
        }
        SaveAction(Replay.ActionType.LoadCharacter, c.GetUID());

        if (!slotSwap)
        {
            selectedCharacters.Clear();
        }
        selectedCharacters.Remove(c);
        selectedCharacters.Insert(0, c);
        if (selectedCharacters.Count > MaxSlots)
        {
            selectedCharacters.RemoveAt(selectedCharacters.Count - 1);
        }
    }

    public void MsgDiseletCharacter()
    {
        SaveAction(Replay.ActionType.DiselectCharacter);
        selectedCharacters.Clear();
    }

    /// <summary>
    /// Turns the loaded pirates, the next one coming first.
    /// </summary>
    public void MsgCannonSlotChange()
    {
        if (GetSelectedCharacterSize() < 2)
        {
            return;
        }
        Character first = selectedCharacters[0];
        selectedCharacters.RemoveAt(0);
        selectedCharacters.Add(first);
    }

    /// <summary>
    /// Multishot on or off; turning it off keeps only the next pirate.
    /// </summary>
    public void SwitchCannonSlot()
    {
        SaveAction(Replay.ActionType.SwitchCannonSlot);
        slotSwap = !slotSwap;
        if (!slotSwap && selectedCharacters.Count > 1)
        {
            selectedCharacters.RemoveRange(1, selectedCharacters.Count - 1);
        }
    }

    public bool GetSlotSwap()
    {
        return slotSwap;
    }

    // ---- firing

    public Vector3 GetTargetPos()
    {
        return targetPos;
    }

    public void SetTargetPos(Vector2 pos)
    {
        targetPos = pos;
    }

    /// <summary>
    /// Fires with the current power along the barrel, or at the target point when one is set.
    /// </summary>
    public void MsgFireCharacter()
    {
        MsgFireCharacter((int)(Power * 100), (int)(GetAngle() * 100), (int)(targetPos.x * 100), (int)(targetPos.y * 100));
    }

    /// <summary>
    /// Fires the loaded pirates; values are hundredths. A target of (0, 0) means no target point.
    /// </summary>
    public void MsgFireCharacter(int powerx100, int anglex100, int targetXx100, int targetYx100)
    {
        if (!IsLoaded || onFireChar)
        {
            return;
        }
        SaveAction(Replay.ActionType.FireCharacter, powerx100, anglex100, targetXx100, targetYx100);

        List<Character> shot = new List<Character>(selectedCharacters);
        selectedCharacters.Clear();
        StartCoroutine(FireSequence(shot, powerx100 * 0.01f, anglex100 * 0.01f, new Vector2(targetXx100 * 0.01f, targetYx100 * 0.01f)));
    }

    private IEnumerator FireSequence(List<Character> shot, float power, float angle, Vector2 target)
    {
        onFireChar = true;
        for (int i = 0; i < shot.Count; i++)
        {
            if (UserDataManager.Instance.GunpowderCost < 100)
            {
                break;
            }
            Character c = shot[i];
            if (c == null || !c.IsLive || c.GetIsFiring())
            {
                continue;
            }
            Fire(c, power, angle, target, i == 0);
            if (i + 1 < shot.Count)
            {
                yield return new WaitForSeconds(MultiShotDelay);
            }
        }
        onFireChar = false;
    }

    private void Fire(Character c, float power, float angle, Vector2 target, bool followCamera)
    {
        UserDataManager.Instance.FireGunpowder();

        Vector3 start = transform.position;
        start.z = c.transform.position.z;
        c.transform.position = start;

        if (target != Vector2.zero)
        {
            Util.Math.FireInfo info = Util.Math.GetFireInfoFromTowPos(transform.position, target);
            c.OnFireSuper(info.PowerVector, target);
        }
        else
        {
            float spread = angleSpread > 0f ? Util.Random.IRange(-angleSpread, angleSpread) : 0f;
            Vector2 dir = Util.Math.GetNormalByAngle(angle + spread);
            c.OnFire(dir * power);
        }

        if (followCamera && CameraManager.Instance != null)
        {
            CameraEvent.CharFire fireEvent = new CameraEvent.CharFire();
            fireEvent.Init(c);
            CameraManager.Instance.RegistCameraEvent(fireEvent);
        }
    }

    private void SaveAction(Replay.ActionType type, int v1 = 0, int v2 = 0, int v3 = 0, int v4 = 0)
    {
        if (ReplayManager.Instance != null)
        {
            ReplayManager.Instance.SaveAction(type, v1, v2, v3, v4);
        }
    }

    // ---- aiming and display

    public void Pressed()
    {
        if (CameraManager.Instance == null || Scene.InGameScene.Instance == null || Scene.InGameScene.Instance.enemyShip == null)
        {
            return;
        }
        CameraEvent.LookMovingLine look = new CameraEvent.LookMovingLine();
        look.Init();
        CameraManager.Instance.RegistCameraEvent(look);
    }

    public void Dispressed()
    {
        ParabolaDisable();
    }

    /// <summary>
    /// A tap on the cannon opens the deck to load a pirate.
    /// </summary>
    public void Selected()
    {
        UI.InGameDeckPanel deckPanel;
        if (UIManager.Instance.TryGetPanel(out deckPanel))
        {
            deckPanel.ShowDeck();
        }
    }

    /// <summary>
    /// A tap away from the cannon closes the deck.
    /// </summary>
    public void Released()
    {
        UI.InGameDeckPanel deckPanel;
        if (UIManager.Instance.TryGetPanel(out deckPanel))
        {
            deckPanel.HideDeck();
        }
    }

    public void SetActiveCannonEffect(bool active)
    {
        if (cannonEffect != null)
        {
            cannonEffect.SetActive(active);
        }
    }

    public void ParabolaEnable()
    {
        if (dotParabola != null)
        {
            dotParabola.gameObject.SetActive(true);
        }
    }

    public void ParabolaDisable()
    {
        if (dotParabola != null)
        {
            dotParabola.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// An aim too weak to fire shows no arc.
    /// </summary>
    public void FireDisable()
    {
        ParabolaDisable();
    }

    public void FireEnable()
    {
        ParabolaEnable();
    }

    public void SetParabolaColor(Color color)
    {
        if (dotParabola != null)
        {
            dotParabola.color = color;
        }
    }

    public void SetParabolaScale(float scale)
    {
        if (dotParabola == null)
        {
            return;
        }
        if (dotScale < 0f)
        {
            dotScale = dotParabola.oreScale;
        }
        dotParabola.oreScale = dotScale * scale;
    }

    public bool GetTutorialCannonOn()
    {
        return tutorialDotParabola != null && tutorialDotParabola.gameObject.activeSelf;
    }

    /// <summary>
    /// In the tutorial the aim must match the shown arc: power within 2 and angle within 5.
    /// </summary>
    public void TutorialCannonPossibleCheck()
    {
        if (!GetTutorialCannonOn())
        {
            return;
        }
        tutorialPossible = Mathf.Abs(Power - tutorialDotParabola.Power) <= 2f && Mathf.Abs(GetAngle() - tutorialDotParabola.Angle) <= 5f;
    }

    public bool CheckTutorialParabola()
    {
        return !GetTutorialCannonOn() || tutorialPossible;
    }

    /// <summary>
    /// Hands the aim to the arc preview; the cannon controllers also call it to redraw at once.
    /// </summary>
    public void Update()
    {
        if (dotParabola == null)
        {
            return;
        }
        dotParabola.Power = Power;
        dotParabola.Angle = GetAngle();
        dotParabola.targetPos_P = targetPos;
    }
}
