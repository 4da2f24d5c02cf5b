/*
 * Frames a whole ship by taking its two ends, half its length either side of its center. These
 * give a camera position through the camera's field of view. Update applies it once with size 10.
 */
using UnityEngine;

namespace CameraEvent
{
	public class LookShip : CameraEventInterface
	{
		private ShipMap target;
		
		public void Init(ShipMap t)
		{
			target = t;
		}
		
		public bool Update() 
		{
			// A missing target ends the event without moving the camera.
			if(target == null)
				return false;
			
			Vector3 a = target.transform.position;
			a.x -= target.GetShipLength() * 0.5f;
			
			Vector3 b = target.transform.position;
			b.x += target.GetShipLength() * 0.5f;
			
			Vector3 camPos = Util.Camera.GetCameraPosBy2Position(CameraManager.Instance.CameraGO.fieldOfView, a, b);
			
			CameraManager.Instance.SetDesirePos3(camPos, 3.0f);
			CameraManager.Instance.orthoDestSize = 10.0f;
			
			return false;
		}
		
		public void Terminate()
		{
			
		}
	}
}
