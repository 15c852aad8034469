/*
 * Jitters this object's x and y around its start position by up to a tenth of _shake, while _shake
 * counts down in seconds.
 */
using System;
using System.Diagnostics;
using UnityEngine;
using Debug = UnityEngine.Debug;
using Random = UnityEngine.Random;

[Serializable]
public class Shake : MonoBehaviour
{
	public virtual void Start()
	{
		_thisTransform = transform;
		_initPos = _thisTransform.position;
	}

	public virtual void Update()
	{
		if (_shake > 0)
		{
			Vector3 position = _thisTransform.position;
			position.x = _initPos.x + Random.Range(-_shake, _shake) * 0.1f;
			_thisTransform.position = position;
			position = _thisTransform.position;
			position.y = _initPos.y + Random.Range(-_shake, _shake) * 0.1f;
			_thisTransform.position = position;
			_shake -= Time.deltaTime;
		}
		else if (_shake != 0)
		{
			_shake = 0;
			_thisTransform.position = _initPos;
		}
	}

	public Transform _thisTransform;

	internal Vector3 _initPos;

	public float _shake;
}
