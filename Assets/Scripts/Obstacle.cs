/*
 * An obstacle that waits a random 0 to 0.9 seconds, then places itself and moves toward negative z
 * by the Player's _flySpeed each frame. Until that wait ends, _player is null, so Update leaves
 * the obstacle standing at its spawn point.
 */
using System;
using System.Collections;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class Obstacle : MonoBehaviour
{
	private Transform _thisTransform;

	private Transform _player;

	public float _minRotation;

	public float _maxRotation;

	public float obsicleHeight;

	public float _offset;

	public bool _flip;

	public float _slowDown;

	public Obstacle()
	{
		this._slowDown = 5;
	}

	public virtual IEnumerator Start()
	{
		float tempTime = Random.Range(0.0f, 0.9f);
		yield return new WaitForSeconds(tempTime);

		this._thisTransform = this.transform;

		// The final height is obsicleHeight. The step to minus the vertical limit below is
		// overwritten again afterwards, so only the random yaw, the x offset of up to ±_offset and
		// the optional flip remain.
		float tempY = this.obsicleHeight;
		Vector3 position = this._thisTransform.transform.position;
		position.y = tempY;
		this._thisTransform.transform.position = position;

		this._player = GameObject.FindGameObjectWithTag("Player").transform;

		tempY = this._player.GetComponent<ControlsMouse>()._limitVertical * -1;
		position = this._thisTransform.position;
		position.y = tempY;
		this._thisTransform.position = position;

		float tempRot = Random.Range(this._minRotation, this._maxRotation);
		Vector3 angles = this._thisTransform.localEulerAngles;
		angles.y = tempRot;
		this._thisTransform.localEulerAngles = angles;

		float tempX = this._thisTransform.position.x + Random.Range(-this._offset, this._offset);
		position = this._thisTransform.position;
		position.x = tempX;
		this._thisTransform.position = position;
		tempY = this.obsicleHeight;
		position = this._thisTransform.transform.position;
		position.y = tempY;
		this._thisTransform.transform.position = position;

		// With _flip set, mirrors the x scale on about half of spawns.
		if (this._flip == true)
			if (Random.value > 0.5f)
			{
				float tempFlipX = this._thisTransform.localScale.x * -1;
				Vector3 scale = this._thisTransform.localScale;
				scale.x = tempFlipX;
				this._thisTransform.localScale = scale;
			}
	}

	public virtual void Update()
	{
		// This null check also keeps _thisTransform from being used before the delayed Start has
		// set it.
		if (this._player != null)
		{
			float distance = this._thisTransform.position.z - this._player.GetComponent<Player>()._flySpeed * Time.deltaTime;
			Vector3 position = this._thisTransform.position;
			position.z = distance;
			this._thisTransform.position = position;
		}
	}
}
