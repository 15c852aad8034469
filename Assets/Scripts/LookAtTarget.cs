/*
 * Each frame, turns the object's forward axis toward _targetTransform, or toward the fixed world
 * point _targetPosition when no transform is set.
 */
using System;
using UnityEngine;

[Serializable]
public class LookAtTarget : MonoBehaviour
{
	private Transform _thisTransform;

	public Transform _targetTransform;

	public Vector3 _targetPosition;

	public bool flipLook;

	public LookAtTarget()
	{
		this._targetPosition = Vector3.zero;
	}

	public virtual void Start()
	{
		this._thisTransform = this.transform;
	}

	public virtual void Update()
	{
		if (this._targetTransform)
			this._thisTransform.LookAt(this._targetTransform);
		else
			this._thisTransform.LookAt(this._targetPosition);

		// Flipping turns it 180 degrees about its own up axis, so its back faces the target.
		if (this.flipLook)
			this._thisTransform.Rotate(Vector3.up * 180, Space.Self);
	}
}
