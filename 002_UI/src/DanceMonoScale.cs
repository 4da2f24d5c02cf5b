/*
 * Gives a short pulse: OnDance sets the scale to 110% of the Start scale, then each FixedUpdate
 * eases 30% of the gap back until time passes 0.2, then snaps exactly back.
 */
using UnityEngine;

public class DanceMonoScale : MonoBehaviour 
{
	Vector3 orignScale;
	float time = 0f;
	bool bOn = false;

	void Start()
	{
		orignScale = this.transform.localScale;
	}

	void FixedUpdate()
	{
		if (bOn)
		{
			time += 0.04f;

			Vector3 scale = this.transform.localScale;
			scale = scale + ((orignScale - scale) * 0.3f);
			this.transform.localScale = scale;

			if (time > 0.2f)
			{
				this.transform.localScale = orignScale;
				bOn = false;
			}
		}
	}

	public void OnDance(bool isLeft)
	{
		time = 0f;
		bOn = true;
		this.transform.localScale = orignScale * 1.1f;
	}
}
