/*
 * Caches the screen aspect ratios, recomputed whenever the resolution changes, and turns point
 * spans into orthographic sizes, which are half the visible height.
 */
using UnityEngine;

namespace Util
{
	public class Screen
	{
		private static float Width = 0;
		private static float Height = 0;
		private static float WidthRate;
		private static float HeightRate;
		
		public static float GetWidthRate()
		{
			CalcScreenRate();
			return WidthRate;
		}

		public static float GetHeightRate()
		{
			CalcScreenRate();
			return HeightRate;
		}
		
		public static float GetOrthoSizeFrom2XPoint(float point1, float point2)
		{
			// Half the x span is converted to a vertical half-height: a span of 16 at 1600x900
			// gives 8 * 0.5625 = 4.5.
			return GetOrthoSizeFrom2YPoint(point1, point2) * GetHeightRate();
		}
		
		public static float GetOrthoSizeFrom2YPoint(float point1, float point2)
		{
			return Mathf.Abs(point2 - point1) * 0.5f;
		}
		
		public static float GetOrthoSizeFrom2Point(Vector3 point1, Vector3 point2)
		{
			return Mathf.Max(GetOrthoSizeFrom2XPoint(point1.x, point2.x), GetOrthoSizeFrom2YPoint(point1.y, point2.y));
		}

		private static void CalcScreenRate()
		{
			// Width starts at 0, so the first call fills the rates.
			if (Width != UnityEngine.Screen.width || Height != UnityEngine.Screen.height)
			{
				Width = UnityEngine.Screen.width;
				Height = UnityEngine.Screen.height;
				WidthRate = Width / Height;
				HeightRate = Height / Width;
			}
		}
	}
}
