/*
 * Holds a reduction rate and the type of another status effect for other code to read through the
 * two getters.
 */
using UnityEngine;
using System;

namespace StatusEffect
{
	public class DurationReduce : StatusEffect
	{
		private int id;
		private float durationReduceRate;
		private Type type;

		public DurationReduce(): base(){}

		public float GetDurationReduceRate()
		{
			return durationReduceRate;
		}

		public Type GetReduceType()
		{
			return type;
		}
		#region implemented abstract members of StatusEffect
		
		public override void Init (Character owner, float duration, int[] values, Character caster, Skill.BaseSkill castSkill)
		{
			base.Init (owner, duration, values, caster, castSkill);
			
			id = values[0];
			
			// values[1] 30 gives a rate of 0.3.
			durationReduceRate = 0.01f * values[1];

			// values[0] is a status-effect metadata id, and its Type field becomes the type the
			// reduction applies to.
			Metadata.StatusEffect Metadata = TableDataManager.GetMetadata<Metadata.StatusEffect>(id);
			type = Metadata.Type;
		}
		
		#endregion
	}
}
