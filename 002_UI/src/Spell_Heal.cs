/*
 * Heals friendly characters inside an area when the spell's effect reaches a timed event. The area
 * comes from the event's first object. Each active My-team character inside it gets an HP event
 * marked as non-decreasing, with no push, and a hit effect is spawned on it. Map objects are not
 * touched.
 */
using UnityEngine;
using Enums;

public class Spell_Heal : Spell
{
    public Spell_Heal(int lv) : base()
    {
        Metadata = global::Metadata.Spell.GetMetadata(Spell.Type.Heal, lv);
    }

    public override void Init()
    {
        return;
    }

    public override void OnEffectStarted(Effect.BaseEffect effect)
    {
        return;
    }

    public override void OnEffectReachedEventTime(Effect.BaseEffect effect, int eventIndex, Effect.BaseEffect.TimeEvent timeEvent = null)
    {
        if (null == timeEvent) return;
        if (timeEvent.ObjectValus.Length == 0) return;
        if (null == Metadata) return;
        if (null == Metadata.Values) return;
        // This check rejects only an empty array, while the amount below reads Values[3] and
        // Values[4].
        if (Metadata.Values.Length == 0) return;

        Vector2 effectPos = effect.transform.position;

        // ***************************************************
        // CharacterList

        //@E_CharList
        int size = CharacterManager.Instance.CharacterList.Count;
        GameObject cacheObject = timeEvent.ObjectValus[0] as GameObject;
        // Without an ObjectValueAria on the first event object, nobody is healed.
        ObjectValueAria oValueAreaCharacter = cacheObject.GetComponent<ObjectValueAria>();
        if (null == oValueAreaCharacter) return;

        for (int i = 0; i < size; i++)
        {
            Character character = CharacterManager.Instance.CharacterList[i];
            if (null == character) continue;
            if (false == character.gameObject.activeSelf) continue;
            if(0 < character.EngageDisable) continue;//돌격인 경우 제외
            
            Enums.Pirate.Team tTeam = character.GetCurTeam();
            // Only the player's own team is healed.
            if (Enums.Pirate.Team.My != tTeam) continue;//아군 체크

            Vector2 tPos = character.GetWorldPos();
            if (false == oValueAreaCharacter.IsTargetInArea(tPos)) continue;

            // The spell level comes from global save data.
            int userSpellLv = GlobalSave.Instance.PvpSpellUserLv;
            
            // The heal amount is Values[3] + Values[4] * level. For example, 50 + 10 * 2 gives 70.
            // The amount goes through DecHP, and IsDecrease below turns it into a heal.
            Character.HPEvent hpEvt = character.DecHP(null, (Metadata.Values[3] + (Metadata.Values[4] * (userSpellLv))));
            // 회복
            hpEvt.IsPushCalcByCharacter = true;
            // Push is cancelled, so healed characters do not move.
            hpEvt.IsPushCanceld = true;
            // Setting IsDecrease to false makes the HP event restore HP instead of removing it.
            hpEvt.IsDecrease = false;
            hpEvt.Process();

            // 해당 캐릭에 이팩트로 터치 한 번 해주면 좋을 듯.
            Effect.BaseEffect be = Effect.BaseEffect.CreateEffectFromPrefab(Metadata.Effect2Prefab, tPos);
        }

        // ***************************************************
    }
    public override void OnEffectFinished(Effect.BaseEffect effect)
    {
        return;
    }
}
