/*
 * Visibility tests and camera placement for a perspective camera treated as facing positive world
 * z. The visibility checks need a point inside the viewport rectangle and farther along z than the
 * camera. GetCameraPosBy2Position puts the camera where the frustum edges through two points
 * cross, so both points sit on the screen border. Its margin overload first widens the points by
 * pixel margins, then calls the basic one.
 */
using UnityEngine;

namespace Util
{
	public class Camera
	{	
		// 檢查角色是否在Camera範圍內
		public static bool IsObjectOnCameraInside(UnityEngine.Camera camera, GameObject gameObject)
		{
			Vector3 posOnCamera = camera.WorldToViewportPoint(gameObject.transform.position);
			
			if( (0 <= posOnCamera.x && posOnCamera.x <= 1) && (0 <= posOnCamera.y  && posOnCamera.y <= 1))
			{
				if(camera.transform.position.z < gameObject.transform.position.z)
				{
					return true;
				}
			}
			return false;
		}
		
		// 檢查該點是否在Camera範圍內
		public static bool IsPosOnCameraInside(UnityEngine.Camera camera, Vector3 pos)
		{
			Vector3 posOnCamera = camera.WorldToViewportPoint(pos);
			
			if( (0 <= posOnCamera.x && posOnCamera.x <= 1) && (0 <= posOnCamera.y  && posOnCamera.y <= 1))
			{
				if(camera.transform.position.z < pos.z)
				{
					return true;
				}
			}
			
			return false; 			
		}
		
		// 計算camera準心到目標點，畫面剛剛好塞得下目標點
		public static Vector3 GetCameraPosBy2Position(float angle, Vector3 vector1, Vector3 vector2)
		{
			float tanA = 0;
			float b = 0;
			float c = 0;
			
			float halfAngle = angle * 0.5f * Util.Math.AngleToTheta;
			Vector3 cameraPos = new Vector3();

			Vector3 point1, point2;
			
			// calc Y
			point1 = (vector1.y < vector2.y) ? vector1 : vector2;
			point2 = (vector1.y < vector2.y) ? vector2 : vector1;
			
			tanA = Mathf.Tan(halfAngle);
			// The upper edge through the higher point is y = b + tanA*z, and the lower edge
			// through the lower point is y = c - tanA*z; they cross at z = (c-b)/(2*tanA).
			// Example: 90° gives tanA 1, so y 0 and 4 at z 10 give b -6, c 10, z 8 and y 2.
			b = point2.y - (tanA * point2.z);
			c = point1.y + (tanA * point1.z);
			
			var cameraPositionZInY = (c - b) / (2 * tanA);
			cameraPos.y = b + tanA * cameraPositionZInY;
					
			// calc X
			point1 = (vector1.x < vector2.x) ? vector1 : vector2;
			point2 = (vector1.x < vector2.x) ? vector2 : vector1;
			
			// The horizontal half-angle tangent is the vertical one scaled by width/height. The
			// smaller z is taken because sitting farther back keeps both axes in view.
			tanA *= Screen.GetWidthRate();
			b = point2.x - (tanA * point2.z);
			c = point1.x + (tanA * point1.z);
			
			var cameraPositionZInX = (c - b) / (2 * tanA);
			cameraPos.x = b + tanA * cameraPositionZInX;
			cameraPos.z = Mathf.Min(cameraPositionZInX, cameraPositionZInY);
			
			return cameraPos;
		}
		
		public static Vector3 GetCameraPosBy2Position(float angle, Vector3 vector1, Vector3 vector2, Vector2 leftTopScreen, Vector2 rightBottomScreen)
		{
			Vector3 tempBiggerVector = vector1 - vector2;
			tempBiggerVector.x = Mathf.Abs(tempBiggerVector.x);
			tempBiggerVector.y = Mathf.Abs(tempBiggerVector.y);
			
			Vector3 point1, point2;
			
			// calc X
			point1 = (vector1.x < vector2.x) ? vector1 : vector2;
			point2 = (vector1.x < vector2.x) ? vector2 : vector1;
			
			// This is world units per usable pixel: the x span over the screen width minus both
			// margins. For example, span 10, width 1000 and margins 100 and 100 give 0.0125, which
			// moves each point out by 1.25.
			float diff = tempBiggerVector.x / ((float)UnityEngine.Screen.width - leftTopScreen.x - rightBottomScreen.x);
			point1.x -= diff * leftTopScreen.x;
			point2.x += diff * rightBottomScreen.x;
			vector1 = point1;
			vector2 = point2;
			
			point1 = (vector1.y < vector2.y) ? vector1 : vector2;
			point2 = (vector1.y < vector2.y) ? vector2 : vector1;
			
			diff = tempBiggerVector.y / ((float)UnityEngine.Screen.height - leftTopScreen.y - rightBottomScreen.y);
			point1.y -= diff * leftTopScreen.y;
			point2.y += diff * rightBottomScreen.y;
			vector1 = point1;
			vector2 = point2;
			
			return GetCameraPosBy2Position(angle, vector1, vector2);
		}
	}
}
