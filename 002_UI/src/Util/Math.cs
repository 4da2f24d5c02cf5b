/*
 * Shared math helpers: angle and unit-vector conversion, segment intersection, linear rate
 * mapping, a class-matchup damage multiplier and a launch vector toward a target.
 * GetFireInfoFromTowPos builds on GetUseFixedTime and GetAgleByPos.
 */
using UnityEngine;

namespace Util
{
	public class Math
	{
		public const float AngleToTheta = 0.017453292f; // 圓周率 / 180
		public const float ThetaToAngle = 57.295776f; // 180 / 圓周率
		
		//計算角度
		public static float GetAgleByPos(Vector2 vector)
		{
			// Acos of the unit x gives 0 to 180 degrees, and a negative y mirrors it into 180 to
			// 360, so (0,-1) yields 270. A zero vector normalizes to zero and yields 90.
			Vector2 normalVec = vector.normalized;
			float th = Mathf.Acos(normalVec.x);
			float agle = th * ThetaToAngle;
			if (normalVec.y < 0)
				agle = 360 - agle;
			
			return agle;
		}
		
		public static float GetUseFixedTime()
		{
			return 0.02f * 2;
		}
		
		public static float GetUseFixedTime_Per()
		{
			// This is the fixed step relative to 0.02 s; a step of 0.01 gives 0.5.
			return (Time.fixedDeltaTime / 0.02f);
		}
		
		public static Vector2 GetNormalByAngle(float angle)
		{
			float th = angle * AngleToTheta;
			Vector2 normalVec = new Vector2();
			normalVec.x = Mathf.Cos(th);
			normalVec.y = Mathf.Sin(th);
			
			return normalVec;
		}
			
		public static bool GetIntersectPoint(Vector2 AP1, Vector2 AP2, Vector2 BP1, Vector2 BP2, ref Vector2 pOut)
		{
			float x1 = AP1.x;
			float y1 = AP1.y;
			float x2 = AP2.x;
			float y2 = AP2.y;

			float x3 = BP1.x;
			float y3 = BP1.y;
			float x4 = BP2.x;
			float y4 = BP2.y;

			// d is the cross product of the two segment directions; zero means the segments are
			// parallel or have zero length.
			float d = (y4 - y3) * (x2 - x1) - (x4 - x3) * (y2 - y1);
			if (d == 0) return false;

			float a = (x4 - x3) * (y1 - y3) - (y4 - y3) * (x1 - x3);
			float b = (x2 - x1) * (y1 - y3) - (y2 - y1) * (x1 - x3);

			// 係數小於 0 或大於1 代表交點不在線上
			float Ua = a / d;
			// Ua and Ub are fractions along A and B, with endpoints included. When d is nonzero, a
			// and b are both zero only if the crossing is at AP1 and BP1 together, and that case
			// returns false. pOut is written only on true. Example: A (0,0)-(2,2) and B
			// (0,2)-(2,0) give d -8, a -4, b -4, both fractions 0.5, and point (1,1).
			float Ub = b / d;
			if (Ua<0 || Ua>1 || Ub<0 || Ub>1) return false;

			// 相等的線不算交點
			if (a == 0 && b == 0) return false;

			// 依比例求出交點
			pOut.x = x1 + Ua*(x2 - x1);
			pOut.y = y1 + Ua*(y2 - y1);
			return true;
		}
		
		public static float ValueToRate(float min, float max, float value)
		{
			// This is the unclamped inverse of RateToValue; equal min and max divide by zero.
			return (value - min) / (max - min);
		}
		
		public static float RateToValue(float min, float max, float rate)
		{
			return min + (max - min) * rate;
		}
		
		public static Vector3 RateToValue(Vector3 min, Vector3 max, float rate)
		{
			return min + (max - min) * rate;
		}
		
		/// <summary>
		/// Matchups form a cycle of paired classes: Lance/Rifle beat Sword/Pistol, Sword/Pistol
		/// beat Hammer/HeavyGun, and Hammer/HeavyGun beat Lance/Rifle. Same-group and any other
		/// pairs keep 1.0.
		/// </summary>
		public static float CalcAttacRate(Enums.CardMeta.ClassType casterClassType, Enums.CardMeta.ClassType targetClassType)
		{
			float rate = 1.0f;
			switch(targetClassType)
			{
				case Enums.CardMeta.ClassType.Sword:
				case Enums.CardMeta.ClassType.Pistol:
				{
					if (casterClassType == Enums.CardMeta.ClassType.Lance ||
						casterClassType == Enums.CardMeta.ClassType.Rifle)
					{
						rate = Config.Pirates.ClassAdvantage;
					}
					
					if (casterClassType == Enums.CardMeta.ClassType.Hammer ||
						casterClassType == Enums.CardMeta.ClassType.HeavyGun)
					{
						rate = Config.Pirates.ClassDisadvantage;
					}
					break;
				}
				case Enums.CardMeta.ClassType.Lance:
				case Enums.CardMeta.ClassType.Rifle:
				{
					if (casterClassType == Enums.CardMeta.ClassType.Hammer ||
						casterClassType == Enums.CardMeta.ClassType.HeavyGun)
					{
						rate = Config.Pirates.ClassAdvantage;
					}
					
					if (casterClassType == Enums.CardMeta.ClassType.Sword ||
						casterClassType == Enums.CardMeta.ClassType.Pistol)
					{
						rate = Config.Pirates.ClassDisadvantage;
					}
					break;
				}
				case Enums.CardMeta.ClassType.Hammer:
				case Enums.CardMeta.ClassType.HeavyGun:
				{
					if (casterClassType == Enums.CardMeta.ClassType.Lance ||
						casterClassType == Enums.CardMeta.ClassType.Rifle)
					{
						rate = Config.Pirates.ClassDisadvantage;
					}
					
					if (casterClassType == Enums.CardMeta.ClassType.Sword ||
						casterClassType == Enums.CardMeta.ClassType.Pistol)
					{
						rate = Config.Pirates.ClassAdvantage;
					}
					break;
				}
				default: break;
			}
			return rate;
		}
		
		public static FireInfo GetFireInfoFromTowPos(Vector2 cannonPos, Vector2 targetPos)
		{
			Vector2 towPos = (targetPos - cannonPos);
			float targetvelocity = 1.5f;
			
			FireInfo fi = new FireInfo();
			fi.PowerVector.x = towPos.x / targetvelocity;
			// The offset is divided by a fixed 1.5, and a constant upward 25*(1.5-0.04)*0.5 =
			// 18.25 is added, so offset (3,0) gives (2, 18.25). The angle uses only x and y.
			fi.PowerVector.y = towPos.y / targetvelocity + (25 * (targetvelocity - Math.GetUseFixedTime()) * 0.5f);
			fi.PowerMag = fi.PowerVector.magnitude;
			fi.Angle = GetAgleByPos(fi.PowerVector);
			
			return fi;
		}
		
		public struct FireInfo
		{
			public Vector3 PowerVector;
			public float PowerMag;
			public float Angle;
		}
	}
}
