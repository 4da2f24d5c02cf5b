/*
 * Formats an integer with a comma every three digits, with an optional plus sign for positive
 * values.
 */
using System;

namespace Util
{
	/// <summary>
	/// 自定義string功能 
	/// </summary>
	public class String
	{
		/// <summary>
		/// 3個字元補上逗號
		/// <param name="number">要填補的數值</param>
		/// <param name="displayPlusMinus">是否要填正負號</param>
		/// <return>補上逗號的字串</return>
		/// </summary>
		public static string SeparatComma(int number,bool displayPlusMinus = false)
		{
			string result=string.Empty;
			string str = number.ToString();
			string sign = string.Empty;
			if (str.StartsWith("-"))
			{
				sign = "-";
				str = str.Substring(1);
			}
			int allCnt = str.Length;
			
			// Groups of three are peeled from the right: -1234567 builds ',567', then ',234,567',
			// then adds the leading '1' and the sign to give '-1,234,567'.
			for(int cnt=allCnt-3 ; cnt >= 1 ; cnt-=3)
			{
				result = "," + str.Substring(cnt, 3) + result;
			}
			
			// For 123456 the remainder is 0, so three digits lead: '123,456'.
			int firstCnt = allCnt%3;
			
			// 避免能被三整除，導致只剩下','
			if(firstCnt == 0 && allCnt >= 3)
				firstCnt = 3; 
			
			result = sign + str.Substring(0,firstCnt) + result;
			
			if(displayPlusMinus && number > 0)
				result = "+" + result;
			return result;
		}
	}
}
