/*
 * Inspector trigger: adds the status effect found for ID to the assigned character, then clears
 * the flag.
 */
using UnityEngine;

public class _DebugAddStatusEffectMeta : MonoBehaviour {
    public bool active;
    public Character character;
    public int ID;   
    
	void Update () {
        if (active)
        {
            character.AddStatusEffect(TableDataManager.GetMetadata<Metadata.StatusEffect>(ID));
        }
        active = false;
	}
}
