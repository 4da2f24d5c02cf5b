/*
 * Gives the player gunpowder when the spell's effect starts. If the in-game deck panel is open, a
 * gunpowder effect flies from the spell effect to the deck's gunpowder display. After that, the
 * amount in Values[0] is added to user data.
 */
using UnityEngine;
using UI;

public class Spell_Gunpowder : Spell
{
    public Spell_Gunpowder(int lv) : base()
    {
        Metadata = global::Metadata.Spell.GetMetadata(Spell.Type.Gunpowder, lv);
    }

    public override void Init()
    {
        return;
    }

    public override void OnEffectStarted(Effect.BaseEffect baseE)
    {
        InGameDeckPanel inGameDeck;
        // Without the deck panel, no fly effect plays, but the gunpowder is still added below.
        if (UIManager.Instance.TryGetPanel<InGameDeckPanel>(out inGameDeck))
        {
            Effect.BaseEffect be = Effect.BaseEffect.CreateEffectFromPrefab(Scene.InGameScene.EffectAssetBundles.FX_Gunpowder, baseE.gameObject, inGameDeck.GetGunPowder());
            // If the effect fails to create, the method returns before the gunpowder is added.
            if (null == be) return; // 이펙트 데이터 이상시에는 스킬 효과도 플레이 되지 않도록..

            GunPowderMove gunpowderComponent = be.gameObject.GetComponent<GunPowderMove>();
            // The flying gunpowder is sent to the deck's gunpowder target with a move time of
            // 0.04.
            gunpowderComponent.Init(inGameDeck.GetGunPowder(), 0.04f); // 이동 시간은 일단 0.04f;
        }

        // 계산
        Metadata.Gunpowder gunpowderTable = TableDataManager.GetMetadata<Metadata.Gunpowder>(2);

        // This line runs when the panel is missing or the effect was created.
        UserDataManager.Instance.IncGunpowder(Metadata.Values[0]);
    }

    public override void OnEffectReachedEventTime(Effect.BaseEffect effect, int eventIndex, Effect.BaseEffect.TimeEvent timeEvent = null)
    {
        // These guards are all this handler does. The gunpowder is granted at effect start
        // instead.
        if (null == timeEvent) return;
        if (timeEvent.ObjectValus.Length == 0) return;
        if (null == Metadata) return;
        if (null == Metadata.Values) return;
        if (Metadata.Values.Length < 1) return;

        // ***************************************************
    }
    public override void OnEffectFinished(Effect.BaseEffect effect)
    {
        return;
    }
}
