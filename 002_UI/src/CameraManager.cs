using UnityEngine;

/// <summary>
/// 카메라 매니저.
///  지진과 이펙트에 의한게 아닌 실제 카메라 이동으로 인한 지진 발생시 사용
/// </summary>
public class CameraManager : MonoBehaviour {
	public static CameraManager Instance;

	protected Camera mainCamera; //MainCamera
	public float oscillationTime = 0.0f; //지진 인자 시간 벡터 변수 
	public float shakePower = 0.5f; //지진 파워 
	public float orthoDestSize = 3.0f; //카메라 rollback 때 사용 

	private float earthQuaketime = 0.0f;
	public Vector3 DestPos = new Vector3 (); //도착할 카메라 위치
	
	private bool isDesireDestPos = false;
	private CameraEventInterface curCameraEvent = null; //실행할 카메라 이벤트 타입
	public bool IsCamFireEvent = false;
	
	private Vector3 savePos = new Vector3();
	public float saveOrthoSize = 0.0f;
	
	[SerializeField]
	private Rect cameraLimit = new Rect();
	
	//3인칭 이동시 필요로하는 변수
	private float minz = -120.0f;
	private float maxz = -10.0f;
	public float lookatScale = 0.5f;
	
	private float posZ = -79.1f;
	

	/// <summary>
	/// Update order is: event, pending increments, zoom, shake, limits, then the move toward
	/// DestPos.
	/// </summary>
	bool reachedDesirePos = true;
	float DesireSpeed = 3.0f;
	
	private Vector3 saveIncPos = Vector3.zero;

	public CameraManager() 
	{
		Instance = this;
	}
	
	public static Camera GetMainCamera()
	{
		return Instance.CameraGO;
	}
	
	public Camera CameraGO
	{
		get 
		{ 
			if(null == mainCamera) 
			{
				mainCamera = this.GetComponent<Camera>();
			}//if
			
			return mainCamera; 
		}
		set { mainCamera = value; }		
	}
	
	public bool GetIsReachedDesirePos()
	{
		// With no target set the camera counts as already arrived.
		if(!isDesireDestPos)
		{
			return true;
		}
		
		return reachedDesirePos;
	}
	
	// Use this for initialization
	void Awake() 
	{
		oscillationTime = 0.0f;
		if(null == CameraGO)
		{
			CameraGO = this.GetComponent<Camera>();
			if(null == CameraGO)
			{
				Util.Debug.LogError("Can't find Camera GameObject!");
			}
			else
			{
				orthoDestSize = CameraGO.orthographicSize;
			}
		}//if
	}

	//카메라가 이동할수 있는 범위를 제한해준다
	public void SetCameraLimit(Rect r)
	{
		cameraLimit = r;
	}

	//지정된 도착점으로 이동한다
	private void UpdateDestPos() 
	{
		if(isDesireDestPos == false) return;
		
		Vector3 pos = CameraGO.transform.localPosition;
		// Frame-rate based lerp: each frame covers deltaTime*speed of the remaining gap, so it
		// eases out and never exactly lands.
		pos.x = Mathf.Lerp(pos.x, DestPos.x, Time.deltaTime*DesireSpeed);
		pos.y = Mathf.Lerp(pos.y, DestPos.y, Time.deltaTime*DesireSpeed);
		// Z is always forced to posZ whatever DestPos.z holds.
		pos.z = posZ;
		CameraGO.transform.localPosition = pos;
		Vector3 diff = pos-DestPos;
		diff.z = 0.0f;

		reachedDesirePos = false;
		
		// Arrival is judged in x and y only, within 0.8 units.
		if(diff.magnitude < 0.8f)
		{
			reachedDesirePos = true;
		}		
	}
	
	
	private void UpdateOrthoSize()
	{
		CameraGO.orthographicSize 
			= Mathf.Lerp(CameraGO.orthographicSize, orthoDestSize, Time.deltaTime * 2.0f);
	}
	
	//지진효과
	private void UpdateShake() 
	{
	    if (0.0f < oscillationTime) 
		{
	        oscillationTime -= Time.deltaTime;
			
			earthQuaketime += Time.deltaTime;
			
			if(earthQuaketime > 0.02f)
			{
				// A new random offset is chosen every 0.02 seconds; its size shrinks as
				// oscillationTime runs down.
				earthQuaketime -= 0.02f;
				
				float _x = UnityEngine.Random.Range(-1.0f, 1.0f)*oscillationTime*shakePower;
				float _y = UnityEngine.Random.Range(-1.0f, 1.0f)*oscillationTime*shakePower;
				if(null != this.transform.parent)
				{
					// Shake moves the parent transform, so it adds to the camera's own position
					// instead of fighting the lerp.
					this.transform.parent.localPosition = new Vector3(_x, _y, 0.0f);
				}
			}//
		}//if
	    else 
		{
			// Once the shake time is over, the power is cleared and the parent is returned to the
			// origin.
			shakePower = 0.0f;
			if(null != this.transform.parent)
			{
				this.transform.parent.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
			}
	    }//else
	}//UpdateShake

	public void RegistCameraEvent(CameraEventInterface e)
	{
		//전 카메라 이벤트 업데이트
		if(null != curCameraEvent)
		{
			// The outgoing event is always terminated before it is replaced; passing null only
			// stops the current one.
			curCameraEvent.Terminate();
			curCameraEvent = null;
		}//if
		
		//카메라 이벤트 업데이트
		curCameraEvent = e;
	}//RegistCameraEvent
	
	// Update is called once per frame
	void Update()
	{
		//카메라 이벤트 업데이트
		if(null != curCameraEvent)
		{
			if(curCameraEvent.Update() == false)
			{
				//처리끝남
				curCameraEvent.Terminate();
				curCameraEvent = null;
			}//if
		}//if
		
		//지진 움직임 업데이트
		UpdateIncPos();
		UpdateOrthoSize();
		UpdateShake();
		UpdateLimit();
		
		UpdateDestPos();
	}
	
	//카메라 리미트 이동
	private void UpdateLimit()
	{
		// An all-zero rect means no limit.
		if(cameraLimit.xMin == 0 && cameraLimit.xMax == 0 &&
		   cameraLimit.yMin == 0 && cameraLimit.yMax == 0)
		{
			return;
		}//if
		
		Rect limit = cameraLimit;
		// The limit is shrunk by the ortho size on every side, which only matches the view height;
		// a rect narrower than 2*size makes the min larger than the max, and then the Min call
		// wins.
		limit.xMin += CameraGO.orthographicSize;
		limit.xMax -= CameraGO.orthographicSize;
		limit.yMin += CameraGO.orthographicSize;
		limit.yMax -= CameraGO.orthographicSize;
		
		DestPos.x = Mathf.Max(DestPos.x, limit.xMin);
		DestPos.x = Mathf.Min(DestPos.x, limit.xMax);
		
		DestPos.y = Mathf.Max(DestPos.y, limit.yMin);
		DestPos.y = Mathf.Min(DestPos.y, limit.yMax);
		
		DestPos.z = Mathf.Max(DestPos.z, minz);
		DestPos.z = Mathf.Min(DestPos.z, maxz);
	}//UpdateLimit

	//지진 효과를 발생시킨다
	public void CameraShake(float time, float power)
	{
		oscillationTime = time;
		shakePower = power;
	}//CameraShake

	//두점 사이를 보여준다
	public void Lookbetween(Vector2 pos1, Vector2 pos2)
	{
		Vector3 pos = pos1 + pos2;
		pos *= 0.5f;

		isDesireDestPos = true;
		DestPos = pos;
		
		Vector3 dis = pos1-pos2;
		// With points 10 apart and scale 0.5, size = 1.5 + 5 = 6.5; never below 2.
		orthoDestSize = 1.5f + dis.magnitude * lookatScale;
		
		//lookat시 최소값
		if(orthoDestSize < 2.0f)
		{
			orthoDestSize = 2.0f;
		}//if
	}//OrthoSize

	//직교 카메라의 크기를 지정한다
	public void SetOrthoSize(float orthoDestSize)
	{
		this.orthoDestSize = orthoDestSize;
		// Snaps right away, with no lerp.
		CameraGO.orthographicSize = orthoDestSize;
	}
	
	public void SetOrthoDestSize(float orthoDestSize)
	{
		this.orthoDestSize = orthoDestSize;
	}
	
	//카메라의 최종 이동점을 지정한다
	public void SetDesirePos2(Vector2 pos, float speed = 3.0f)
	{
		isDesireDestPos = true;
		DestPos = pos;
		DestPos.z = posZ;
		// Any pending increments are dropped when a new target is set.
		saveIncPos = Vector3.zero;
		
		DesireSpeed = speed;
	}
	
	public void SetDesirePos3(Vector3 pos, float speed = 3.0f)
	{
		isDesireDestPos = true;
		DestPos = pos;
		saveIncPos = Vector3.zero;
		
		DesireSpeed = speed;
	}
	
	public void SetPos(Vector2 pos)
	{
		isDesireDestPos = true;

		Vector3 v = pos;
		v.z = posZ;
		DestPos = v;
		CameraGO.transform.localPosition = v;
	}
	
	public Vector3 GetPos()
	{
		return CameraGO.transform.localPosition;
	}
	
	//카메라의 위치를 이동시켜준다
	public void IncPos(Vector3 pos)
	{
		saveIncPos += pos;
	}
	
	private void UpdateIncPos()
	{
		if(saveIncPos == Vector3.zero)
		{
			return;
		}//if
		
		isDesireDestPos = true;
		
		//실제로 카메라 움직임이 결정 되는 곳(적어도 catmull 이후 카메라 이동이 일어나야함)
		CameraGO.transform.localPosition += saveIncPos;
		
		DestPos = CameraGO.transform.localPosition;
		UpdateLimit();
				
		CameraGO.transform.localPosition = DestPos;
		
		saveIncPos = Vector3.zero;
	}//UpdateIncPos


	//지금 카메라 정보를 저장
	public void SaveCurCamera()
	{
		savePos = CameraGO.transform.localPosition;
		saveOrthoSize = CameraGO.orthographicSize;
	}//SaveCurCamera
	
	public void RollbackCurCamera()
	{
		//카메라 이벤트 empty(애니메이션을 일시 정지함)
		Instance.RegistCameraEvent(null);

		CameraEvent.LookMovingLine le = new CameraEvent.LookMovingLine();
		le.Init();
		Instance.RegistCameraEvent(le);
	}//RollbackCurCamera
}//CameraManager
