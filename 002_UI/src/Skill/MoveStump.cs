/*
 * Move skill that damages every eligible character within 1.5 units of the owner's current
 * position when the move animation ends. VariationType 0 hits once. VariationType 1 replays the
 * move up to Values[0] times, hitting on each landing and switching direction every Values[1]
 * jumps. Both variations then set isAnimFinished, and UpdateSkill counts afterDelay before
 * destroying the move status effect.
 */
using System.Collections.Generic;

namespace Skill
{
	public class MoveStump : BaseMoveSkill
	{
		float afterDelayTimer;
		[UnityEngine.SerializeField]
		float afterDelay; // 뿌리 후 지속시간.
		
		bool isAnimFinished;

		int jumpCounter;
		bool startedFlip;

		public override void Init(Character owner, Metadata.Skill metadata)
		{
			base.Init(owner, metadata);

			afterDelay = metadata.Values[0]*0.01f;
			afterDelay = 0.5f;
		}
		
		public override void UpdateSkill()
		{
			base.UpdateSkill();
			
			if (isAnimFinished == true)
			{
				// The timer advances a fixed 0.04 per call, whatever time has passed; with
				// afterDelay 0.5, the thirteenth call reaches 0.52 and ends the delay.
				afterDelayTimer += 0.04f;
				if (afterDelayTimer >= afterDelay)
				{
					// With no move status effect, the flag and timer stay set and this check
					// repeats on every call.
					if (moveStatusEffect == null)
						return;
					moveStatusEffect.Destroy();
					isAnimFinished = false;
					afterDelayTimer = 0;
				}
			}
			
		}

		public override void OnAnimFinish(CharacterMoveAnimator caster)
		{
			switch(Metadata.VariationType)
			{
			case 0:
				// 0.5초간 뿌리고 있는다.
				isAnimFinished = true;
				
				DamageAniEvent();
				break;
			case 1:
				DamageAniEvent();

				jumpCounter++;
				// Example: Values[0] = 3 replays after jumps 1 to 3; the fourth finish resets the
				// counter and starts the delay.
				if(jumpCounter <= Metadata.Values[0]) // 횟수.
				{
					// The first jump records the starting facing, so later flips alternate
					// relative to it.
					if(jumpCounter == 1)
						startedFlip = moveAnimator.AniStartedOwnerFlip;

					// Example: Values[1] = 2 keeps the start facing on jumps 1 and 4 and reverses
					// it on jumps 2 and 3.
					if(jumpCounter % (Metadata.Values[1]*2) < Metadata.Values[1])  // 방향 전환 인터벌
						Owner.SetFlip(startedFlip);
					else
						Owner.SetFlip(!startedFlip);

					moveAnimator.PlayAnim(Metadata.MoveAniAniClip.GetAsset<UnityEngine.AnimationClip>());
				}
				else
				{
					jumpCounter = 0;
					isAnimFinished = true;
					break;
				}

				break;
			}

			base.OnAnimFinish(caster);
		}

		protected override bool SubCheckActive()
		{
			if (base.SubCheckActive() == false)
				return false;

			// Variation 1 needs a navigation check on a vector with Values[1] in both axes before
			// it can activate.
			if(Metadata.VariationType == 1 && moveAnimator.CheckNavi(UnityEngine.Vector2.one*Metadata.Values[1]) == false)
				return false;

			return true;
		}

		protected override void DamageAniEvent()
		{
			if (Metadata.EffectPackPrefab != null)
			{
				Effect.BaseEffect eff = Effect.BaseEffect.CreateEffectFromPrefab(Metadata.EffectPackPrefab, gameObject, gameObject, this);
			}

			List<Character> charaList = CharacterManager.Instance.CharacterList;
			for (int i = 0 ; i < charaList.Count ; i++)
			{
				Character chara = charaList[i];
				if (chara == null)
					continue;
				if (chara.EngageDisable > 0)
					continue;
				if (chara.gameObject.activeSelf == false)
					continue;
				if (chara.IsLive == false)
					continue;

				if (IsTargetGroup(chara, GroupCheckType.TargetCheck) == false)
					continue;

				if (IsTargetTeam(chara) == false)
					continue;

				// Distance is measured from the owner's current position, not from where the move
				// started.
				if ((chara.GetWorldPos() - Owner.GetWorldPos()).magnitude > 1.5f) // 근처에 있는걸.
					continue;

				ProcessDamage(chara, Enums.Skill.DamageCancelType.ApplyAllDamage, Enums.Skill.ClassResistanceApplyType.Mix);
			}
		}
	}
}
