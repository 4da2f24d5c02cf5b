/*
 * Applies a status effect to friendly characters when the spell's effect starts. The status row is
 * looked up by the id in Values[0]. It is added to every character on the enemy ship's navigation
 * stage whose team is My.
 */
using UnityEngine;
using System.Collections.Generic;
using Scene;

public class Spell_Haste : Spell
{
    public Spell_Haste(int lv) : base()
    {
        Metadata = global::Metadata.Spell.GetMetadata(Spell.Type.Haste, lv);
    }

    public override void Init()
    {
        return;
    }

    public override void OnEffectStarted(Effect.BaseEffect baseE)
    {
        // Values[0] is used as the StatusEffect table id.
        Metadata.StatusEffect tStatus = TableDataManager.GetMetadata<Metadata.StatusEffect>(Metadata.Values[0]);
        if (null == tStatus) return;
        // If there is no scene or no enemy ship, the spell does nothing.
        if (null == InGameScene.Instance) return;
        if (null == InGameScene.Instance.enemyShip) return;

        // Only characters on the enemy ship's navigation stage are considered, not the whole
        // character list.
        List<Character> chList = InGameScene.Instance.enemyShip.naviStage.charactersInNaviStage;
        for (int i = 0; i < chList.Count; i++)
        {
            Character tCharacter = chList[i];
            if (null == tCharacter) continue;
            // Only the player's own team receives the status.
            if (Enums.Pirate.Team.My != tCharacter.GetCurTeam()) continue;

            // The status is added without a source character or skill.
            tCharacter.AddStatusEffect(tStatus);
        }
    }

    public override void OnEffectReachedEventTime(Effect.BaseEffect effect, int eventIndex, Effect.BaseEffect.TimeEvent timeEvent = null)
    {
        // This handler only checks its inputs. Haste does its work in OnEffectStarted.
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
