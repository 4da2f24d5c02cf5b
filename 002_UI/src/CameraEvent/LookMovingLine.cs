/*
 * Frames the player's cannon together with the far end of the enemy ship. Static helpers cache
 * both from InGameScene on first use. TargetSize gets an orthographic size from the cannon x
 * scaled by 1 + calcValue and the ship's far edge. TargerCampos offsets the camera from the cannon
 * by amounts scaled by that size. Update applies the result once and returns false, so the manager
 * ends the event after one frame.
 */
using UnityEngine;

namespace CameraEvent
{
	public class LookMovingLine : CameraEventInterface
	{
		private static CharacterCannon myShipCannon = null;
		private static ShipMap enemyShip = null;
		private static float calcValue;
		
		public void Init() 
		{

			calcValue = 0.90000004f;
			Refresh ();
			
		}
		
		/// <summary>
		/// Fills only null fields, so the static cannon and ship persist across all instances and
		/// later events.
		/// </summary>
		public static void Refresh()
		{

			if(null == myShipCannon)
			{
				myShipCannon = Scene.InGameScene.Instance.myShip.CharacterCannon;
			}
			
			if(null == enemyShip) 
			{
				enemyShip = Scene.InGameScene.Instance.enemyShip;
			}

		}//Refresh


		public static Vector3 GetTargetCamPos()
		{
			float maxSize = TargetSize();
			
			// The size never drops below the current orthoDestSize.
			if(maxSize < CameraManager.Instance.orthoDestSize)
			{
				maxSize = CameraManager.Instance.orthoDestSize;
			}

			Vector3 targetCamPos = TargerCampos(maxSize);
			
			return targetCamPos;
		}
		
		public bool Update() 
		{
			float maxSize = TargetSize();
			
			maxSize = 15.0f;
			
			if(maxSize < CameraManager.Instance.orthoDestSize)
			{
				maxSize = CameraManager.Instance.orthoDestSize;
			}
			
			Vector3 targetCamPos = TargerCampos(maxSize);
			
			targetCamPos.y = CameraManager.Instance.DestPos.y;
			targetCamPos.y = myShipCannon.transform.position.y + 2.0f;

			
			// After termination, CameraManager keeps lerping toward this DestPos at speed 6.
			CameraManager.Instance.SetDesirePos3(targetCamPos, 6.0f);
			CameraManager.Instance.SetOrthoDestSize(maxSize);
			
			return false;
		}//Update
		
		public static float TargetSize()
		{
			Refresh();

			Vector3 myCannonPos = myShipCannon.transform.position;
			// With a cannon at x=10 and calcValue about 0.9, xDest is about 19.
			float xDest = myCannonPos.x * (1.0f + calcValue);
			
			// Right edge of the enemy ship: its center x plus half its length.
			float xmax = enemyShip.transform.position.x + enemyShip.GetShipLength() * 0.5f;
			return Util.Screen.GetOrthoSizeFrom2XPoint(xDest, xmax);
			
		}//TargetSize
		
		public static Vector3 TargerCampos(float size)
		{
			Refresh();
			
			
			Vector3 target_campos = Vector3.zero;
			Vector3 myCannonPos = myShipCannon.transform.position;
			
			//왼쪽 아래가 원점인 맵에서는 산정이 잘 안됨
			target_campos.y = myCannonPos.y + (1.0f - calcValue) * size;
			// With size 10, y is the cannon y plus about 1, and x grows with the screen width rate
			// minus 0.9.
			target_campos.x = myCannonPos.x + (Util.Screen.GetWidthRate() - calcValue) * size;

			return target_campos;
		}
		
		
		public static Vector3 TargerCampos()
		{
			return TargerCampos(TargetSize()); 
		}//TargerCampos
		
		
		public void Terminate()
		{
			
		}
		
	}//LookMovingLine
}//LookMovingLine
