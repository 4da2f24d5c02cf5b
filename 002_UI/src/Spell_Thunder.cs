/*
 * Lightning area spell with the same rules as the electric spell, triggered when the effect
 * reaches a timed event. Enemy characters inside the area from the event's first object take
 * level-scaled damage with a fixed upward push. Map objects inside the area lose live count. A hit
 * effect is spawned at each target.
 */
using UnityEngine;
using Enums;

public class Spell_Thunder : Spell
{
    public Spell_Thunder(int lv) : base()
    {
        Metadata = global::Metadata.Spell.GetMetadata(Spell.Type.Thunder, lv);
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
        // A missing event, an empty object list or missing metadata values cancel the strike.
        if (null == timeEvent) return;
        if (timeEvent.ObjectValus.Length == 0) return;
        if (null == Metadata) return;
        if (null == Metadata.Values) return;
        if (Metadata.Values.Length < 1) return;

        Vector2 effectPos = effect.transform.position;

        // ***************************************************
        // CharacterList

        //@E_CharList
        int size = CharacterManager.Instance.CharacterList.Count;
        GameObject cacheObject = timeEvent.ObjectValus[0] as GameObject;
        ObjectValueAria oValueAreaCharacter = cacheObject.GetComponent<ObjectValueAria>();
        // The area component must sit on the first event object.
        if (null == oValueAreaCharacter) return;

        for (int i = 0; i < size; i++)
        {
            Character character = CharacterManager.Instance.CharacterList[i];
            if (null == character) continue;
            if (false == character.gameObject.activeSelf) continue;
            // Characters with a positive EngageDisable are not struck.
            if(0 < character.EngageDisable) continue;//돌격인 경우 제외
            Enums.Pirate.Team tTeam = character.GetCurTeam();
            // Only Enemy-team characters take the strike.
            if (Enums.Pirate.Team.Enemy != tTeam) continue;
            
            Vector2 tPos = character.GetWorldPos();
            if (false == oValueAreaCharacter.IsTargetInArea(tPos)) continue;

            // The level used here is the saved user spell level, not the constructor's level.
            int userSpellLv = GlobalSave.Instance.PvpSpellUserLv;
            // 데미지
            Character.HPEvent hpEvt = character.DecHP(null, (Metadata.Values[3] + (Metadata.Values[4] * (userSpellLv))));
            hpEvt.IsPushCalcByCharacter = false;
            hpEvt.IsPushCanceld = false;
            hpEvt.IsDecrease = true;
            // Character-based push is disabled. A fixed upward push of 5 is used instead.
            hpEvt.FinPushVector.y = 5;
            // Process is called after all flags are set.
            hpEvt.Process();

            // 해당 캐릭에 이팩트로 터치 한 번 해주면 좋을 듯.
            Effect.BaseEffect be = Effect.BaseEffect.CreateEffectFromPrefab(Metadata.Effect2Prefab, tPos);

        }

        // ***************************************************
        // MapObjectList

        //@E_MapObjList
        size = MapObjectManager.Instance.mapObjList.Count;
        // All map objects are checked against the area, whatever their team or active state.
        for (int i = 0; i < size; i++)
        {
            MapObject mObj = MapObjectManager.Instance.mapObjList[i];

            Vector2 tPos = mObj.GetWorldPos();
            if (false == oValueAreaCharacter.IsTargetInArea(tPos)) continue;

            // Each map object hit loses Values[1] from its live count.
            mObj.DecreaseLiveCount(Metadata.Values[1]);

            // 해당 mObj에 이팩트로 터치 한 번 해주면 좋을 듯.
            Effect.BaseEffect be = Effect.BaseEffect.CreateEffectFromPrefab(Metadata.Effect2Prefab, tPos);
        }
    }
    public override void OnEffectFinished(Effect.BaseEffect effect)
    {
        return;
    }
}
