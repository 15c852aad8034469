/*
 * Destroys its whole GameObject destroyTimer seconds after Start, three seconds unless the
 * Inspector changes it.
 */
using System;
using UnityEngine;

[Serializable]
public class Destory : MonoBehaviour
{
	public float destroyTimer;

	public Destory()
	{
		this.destroyTimer = 3f;
	}

	public virtual void Start()
	{
		UnityEngine.Object.Destroy(this.gameObject, this.destroyTimer);
	}
}
