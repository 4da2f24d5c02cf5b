/*
 * After a delay, starts a single camera shake, weaker the farther this object is from the camera.
 * The strength fades linearly with squared distance once the object is more than 5 units away.
 */
using UnityEngine;

public class EffectShake : MonoBehaviour
{
    [SerializeField]
    float shakeTime = 1.0f;
    [SerializeField]
    float shakePower = 1.0f;
    [SerializeField]
    float shakeStartTime = 0.0f;

    /// <summary>
    /// Set once the shake has fired, so each instance shakes the camera at most once.
    /// </summary>
    bool Used = false;
    float time = 0.0f;

	// Use this for initialization
	void Start ()
    {

    }
	
	// Update is called once per frame
	void Update ()
    {
        if (!Used)
        {
            time += Time.deltaTime;
            // The delay is measured from this component's first Update.
            if (shakeStartTime < time)
            {
                Used = true;
                float power = shakePower;
                Vector3 difPos = CameraManager.Instance.GetPos() - transform.position;
                difPos.z = 0.0f;
                const float disLimit = 5.0f;
                // Within 5 units of the camera the shake keeps full power.
                if (difPos.sqrMagnitude > disLimit * disLimit)
                {
                    float dif = difPos.sqrMagnitude; ;
                    // Fade-out limit, squared on the next line. With an orthographic size of 5 it
                    // is (10 + 10)² = 400.
                    float lim = (disLimit * 2 + CameraManager.Instance.CameraGO.orthographicSize * 2);
                    lim *= lim;
                    if (dif > lim)
                    {
                        dif = lim;
                    }

                    // With lim = 400 and a distance of 10 (squared 100) the power is 0.75 of
                    // shakePower; at 20 units or more it drops to 0.
                    power = shakePower * (lim - dif) / lim;
                }
                CameraManager.Instance.CameraShake(shakeTime, power);
            }
        }
    }
}
