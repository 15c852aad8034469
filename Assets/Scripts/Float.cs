/*
 * Bobs the object on local y and rocks it about z with sine waves of Time.time; a range of zero or
 * less switches off that part.
 */
using System;
using UnityEngine;

[Serializable]
public class Float : MonoBehaviour
{
	private Transform _thisTransform;

	public float _floatRange;

	public float _floatSpeed;

	public float _rotateRange;

	public float _rotateSpeed;

	public Float()
	{
		this._floatRange = 1;
		this._floatSpeed = 1;
		this._rotateRange = 10;
		this._rotateSpeed = 1;
	}

	public virtual void Start()
	{
		this._thisTransform = this.transform;
	}

	public virtual void Update()
	{
		//position
		if (this._floatRange > 0)
		{
			// Sets local y outright instead of adding to it. With range 1 and speed 1, y swings
			// between -1 and 1 about every 6.3 seconds, and any other local y is lost.
			float yPos = Mathf.Sin(this._floatSpeed * Time.time) * this._floatRange;
			Vector3 position = this._thisTransform.localPosition;
			position.y = yPos;
			this._thisTransform.localPosition = position;
		}
		//rotation
		if (this._rotateRange > 0)
		{
			float zRot = Mathf.Sin(this._rotateSpeed * Time.time) * this._rotateRange;
			Vector3 angles = this._thisTransform.localEulerAngles;
			angles.z = zRot;
			this._thisTransform.localEulerAngles = angles;
		}
	}
}
