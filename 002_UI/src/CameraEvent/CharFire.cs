/*
 * Camera event that follows a character while it fires, then waits for the zoom to settle. Update
 * steps through state 0 (track the target), state 1 (wait on the orthographic size) and state 2
 * (return false). CameraManager then calls Terminate.
 */
using UnityEngine;

namespace CameraEvent
{
	public class CharFire : CameraEventInterface
	{
		private Character target = null;
		private int state = 0;

		private bool isZoom;

		/// <summary>
		/// Saves the current camera and raises IsCamFireEvent, which only Terminate lowers; state
		/// restarts at 0.
		/// </summary>
		public void Init(Character t, bool zoom = false)
		{
			target = t;
			
			isZoom = zoom;
		
			CameraManager.Instance.SaveCurCamera();
			
			CameraManager.Instance.IsCamFireEvent = true;

			state = 0;
		}

		private void NextStep()
		{
			CameraManager.Instance.orthoDestSize = 9.5f;
			state = 1;
		}

		public void UpdateDestPos()
		{
			if(null == target)
			{
				NextStep ();
				
				if(null == Scene.InGameScene.Instance) {
					return;
				}//if

				return;
			}//if
		
	
			Vector3 camPos = CameraManager.Instance.CameraGO.transform.localPosition;
			Vector2 targetPos = target.GetWorldPos();
			
			
			//왼쪽카메라보정
			if(targetPos.x < camPos.x)
			{ 
				// Stops the camera from tracking leftward: a target at x=3 with the camera at x=5
				// is tracked at x=5.
				targetPos.x = camPos.x;
			}

			//발사 끝
			if(false == target.GetIsFiring())
			{
				NextStep();
				return;
			}
			
			CameraManager.Instance.SetDesirePos2(targetPos, 1.0f);
		}

		public void UpdateOrthoSize()
		{
			if(false == isZoom)
			{
				// Without zoom, the size wait is skipped and the next Update ends the event.
				state = 2;
				return;
			}//if


			float sizeDelta = CameraManager.GetMainCamera().orthographicSize - CameraManager.Instance.orthoDestSize;

			// CameraManager lerps the size toward orthoDestSize, so a size of 9.9 against 9.5
			// (delta 0.4) ends the event.
			if(Mathf.Abs(sizeDelta) < 0.5f)
			{
				state = 2; //끝
			}//if			
		}


		public bool Update() 
		{
			if(0 == state)
			{
				UpdateDestPos();
			}
			else if(1 == state)
			{
				UpdateOrthoSize();
			}// else if
			else // state == 2
			{
				return false;	
			}//else
			
			return true;
		}



		public void Terminate()
		{
			CameraManager.Instance.IsCamFireEvent = false;
		}
	}
}
