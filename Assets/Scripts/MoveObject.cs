/*
 * After a delay, eases the object toward _enterPos while unwinding a z spin, then disables itself,
 * leaving the object wherever it has got to.
 */
using System;
using UnityEngine;

[Serializable]
public class MoveObject : MonoBehaviour
{
	private Transform _thisTransform;

	public Vector3 _enterPos;

	public float _enterDelay;

	public float _enterSpeed;

	public float _enterSpin;

	public float _disableAfter;

	public MoveObject()
	{
		this._enterDelay = 1;
		this._enterSpeed = 1;
		this._enterSpin = 150;
		this._disableAfter = 2;
	}

	public virtual void Start()
	{
		this._thisTransform = this.transform;
	}

	public virtual void Update()
	{
		if (this._enterDelay <= 0)
		{
			// Each frame it covers a fraction (speed times deltaTime) of the remaining gap, so it
			// slows as it nears. The z angle is the remaining distance times _enterSpin: 2 units
			// away at 150 gives 300 degrees, falling to 0 on arrival.
			this._thisTransform.position = Vector3.Lerp(this._thisTransform.position, this._enterPos, this._enterSpeed * Time.deltaTime);
			float tempZ = Vector3.Distance(this._thisTransform.position, this._enterPos) * this._enterSpin;
			Vector3 angles = this._thisTransform.localEulerAngles;
			angles.z = tempZ;
			this._thisTransform.localEulerAngles = angles;
		}
		else
			this._enterDelay -= Time.deltaTime;

		// This timer runs from the first frame, including the delay, so with the defaults of 1 and
		// 2 the move lasts only one second.
		this._disableAfter -= Time.deltaTime;
		if (this._disableAfter <= 0)
			this.enabled = false;
	}
}
