/*
 * Holds shared wait instructions so coroutines need not allocate new ones per yield, plus a
 * Checker that tells long loops when to yield.
 */
using UnityEngine;

/// <summary>
/// Usage: yield return Yield.<...>
/// </summary>
public static class Yield
{
    private static WaitForEndOfFrame endOfFrame = new WaitForEndOfFrame();
    private static WaitForFixedUpdate fixedUpdate = new WaitForFixedUpdate();
	
	public static WaitForEndOfFrame EndOfFrame
	{
		get { return endOfFrame; }
	}
	
	public static WaitForFixedUpdate FixedUpdate
	{
		get { return fixedUpdate; }
	}
	
	public class Checker
	{
		private float maxDelay = 0.1f;
		private float checkTime;
		private int lastFrame;

		public Checker()
		{
			this.checkTime = Time.realtimeSinceStartup;
		}

		public Checker(float maxDelay)
		{
			this.checkTime = Time.realtimeSinceStartup;
			this.maxDelay = maxDelay;
		}
		
		/// <summary>
		/// Returns true once maxDelay real seconds (0.1 by default) have passed since construction
		/// or since the last true result, which restarts the timer.
		/// </summary>
		public bool NeedYield()
		{
			float time = Time.realtimeSinceStartup;
			if (time - this.checkTime < this.maxDelay)
				return false;
			this.checkTime = time;
			return true;
		}
	}
}
