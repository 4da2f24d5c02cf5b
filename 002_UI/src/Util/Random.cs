using UnityEngine;

namespace Util
{	
	public class Random
	{
		/// <summary>
		/// This is global state shared by every caller. Replaying a sequence needs the same seed
		/// and the same number of calls.
		/// </summary>
		protected static int Seed = 0;
		/// <summary>
		/// Counts every ms_rand call, including those made through IRange. It is reset only by
		/// SetSeed.
		/// </summary>
		public static int RandCount = 0;
		
		public static void SetSeed(int seed)
		{
			Seed = seed;
			RandCount = 0;
		}
		
		public static int GetSeed()
		{
			return Seed;
		}
		
		/// <summary>
		/// 整數亂數 [最小值, 最大值)	
		/// </summary>
		public static int IRange(int min, int max)
		{
			int retInt = ms_rand (ref Seed);
			int difference = max - min;
			if(difference == 0)
			{
				retInt = 0;
			}
			else
			{
				// ms_rand returns 0 to 32767, so the result lies in [min, max) when max > min. A
				// span wider than 32768 cannot be fully covered.
				retInt %= difference;
			}
			retInt += min;
			return retInt;
		}
		
		public static float IRange(float min, float max)
		{
			// The float range is kept to 3 decimal places. For example, 1.5 to 2.0 maps to 1500 to
			// 2000, and the result is divided back by 1000.
			int iMax = (int)(max * 1000);
			int iMin = (int)(min * 1000);
			int iRetInt = ms_rand (ref Seed);
			int iDifference = iMax - iMin;
			if(iDifference == 0)
			{
				iRetInt = 0;
			}
			else
			{
				iRetInt %= iDifference;
			}
			iRetInt += iMin;
			return iRetInt * 0.001f;
		}
			
		public static uint rand_r(ref uint seed)
		{
	        uint value = seed; // Remember the current randomizer value;

            // Advance the internal randomizer to the next random value
            // This defines the specific number progression the generator will produce
            value *= 1103515245;
            value += 12345;

            // Three LCG steps are combined into an 11+10+10 = 31-bit result.
            uint intermediateValue = ((value >> 16) & 0x7ff);
            value *= 1103515245;
            value += 12345;
            intermediateValue <<= 10;
            intermediateValue |= ((value >> 16) & 0x3ff);
            value *= 1103515245;
            value += 12345;
            intermediateValue <<= 10;
            intermediateValue |= ((value >> 16) & 0x3ff);

            // Replace the value provided with the next value in the series
            seed = value;

            // And send back our number
            return intermediateValue;
		}
		
		public static int ms_rand(ref int seed)
		{
			RandCount++;
            // This is the MSVC rand LCG. int overflow wraps in the default unchecked context, and
            // the result is 15 bits, 0 to 32767.
            seed = seed * 214013 + 2531011;
            return (seed >> 16) & 0x7fff;
		}
	}
}
