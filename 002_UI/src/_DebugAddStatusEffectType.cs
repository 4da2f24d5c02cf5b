/*
 * Inspector trigger: resolves the type named StatusEffect.<typeName> by reflection and adds it to
 * the character with the given duration, values and caster.
 */
using System;
using UnityEngine;

public class _DebugAddStatusEffectType : MonoBehaviour {
    public bool active;
    public Character character;
    public Character caster;
    public string typeName;
    public int[] values;
    public float duration;
    
	void Update () {
        if (active)
        {
            Type type = System.Type.GetType("StatusEffect." + typeName);
            character.AddStatusEffect(type, duration, values, caster);
        }
        active = false;
	}
}
