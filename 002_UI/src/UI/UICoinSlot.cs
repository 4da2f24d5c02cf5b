using UnityEngine;

namespace UI
{
    /// <summary>
    /// A list slot holding a pirate's coin under its pivot; the coin is made on the first Init and
    /// reused after.
    /// </summary>
    public class UICoinSlot : MonoBehaviour
    {
        [SerializeField]
        protected Transform pivot;

        public UICoin2D Coin { get; private set; }

        public global::Data.Card Data { get; private set; }

        /// <summary>
        /// Strongest first: attack plus HP, as shown.
        /// </summary>
        public static int PowerCompare(UICoinSlot a, UICoinSlot b)
        {
            float powerA = a.Data.GetDisplayAttack() + a.Data.GetDisplayHP();
            float powerB = b.Data.GetDisplayAttack() + b.Data.GetDisplayHP();
            return powerB.CompareTo(powerA);
        }

        public virtual void Init(global::Data.Card data)
        {
            Data = data;
            if (Coin == null)
                Coin = UIManager.Instance.Create<UICoin2D>(pivot);
            Coin.Init(data, true);
        }
    }
}
