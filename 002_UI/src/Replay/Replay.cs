namespace Replay
{
    /// <summary>
    /// Kinds of recorded battle actions; the numbers are stored in replays, so new kinds go last.
    /// </summary>
    public enum ActionType
    {
        FireCharacter,
        LoadCharacter,
        SwitchCannonSlot,
        DoSpell,
        SpellChange,
        Withdraw,
        DiselectCharacter,
        Version,
    }

    /// <summary>
    /// One recorded action, started by ReplayManager once the replay clock passes StartTime.
    /// </summary>
    public abstract class ReplayAction
    {
        public float StartTime;
        public int[] Values;

        /// <summary>
        /// The values are copied, as the caller reuses its array.
        /// </summary>
        public void Init(float time, int[] values)
        {
            StartTime = time;
            Values = (int[])values.Clone();
        }

        public abstract void Start();

        protected static CharacterCannon GetCannon()
        {
            if (Scene.InGameScene.Instance == null || Scene.InGameScene.Instance.myShip == null)
                return null;
            return Scene.InGameScene.Instance.myShip.CharacterCannon;
        }
    }

    /// <summary>
    /// Values: power, angle and target point, in hundredths.
    /// </summary>
    public class FireCharacter : ReplayAction
    {
        public override void Start()
        {
            CharacterCannon cannon = GetCannon();
            if (cannon != null)
                cannon.MsgFireCharacter(Values[0], Values[1], Values[2], Values[3]);
        }
    }

    /// <summary>
    /// Values[0] is the uid of the pirate loaded.
    /// </summary>
    public class LoadCharacter : ReplayAction
    {
        public override void Start()
        {
            CharacterCannon cannon = GetCannon();
            if (cannon == null)
                return;
            foreach (Character c in Scene.InGameScene.Instance.myShip.GetCharactersInShip())
            {
                if (c.GetUID() == Values[0])
                {
                    cannon.MsgLoadCharacter(c);
                    return;
                }
            }
        }
    }

    public class DiselectCharacter : ReplayAction
    {
        public override void Start()
        {
            CharacterCannon cannon = GetCannon();
            if (cannon != null)
                cannon.MsgDiseletCharacter();
        }
    }

    /// <summary>
    /// Values[0] is the spell type cast.
    /// </summary>
    public class DoSpell : ReplayAction
    {
        public override void Start()
        {
            if (Scene.InGameScene.Instance != null)
                Scene.InGameScene.Instance.OnSpellClick((Spell.Type)Values[0]);
        }
    }
}
