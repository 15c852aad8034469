/*
 * Destroys every GameObject that starts a collision with this one.
 */
using System;
using System.Diagnostics;
using UnityEngine;
using Debug = UnityEngine.Debug;

[Serializable]
public class destroyAll : MonoBehaviour
{
	public virtual void OnCollisionEnter(Collision other)
	{
		Destroy(other.gameObject);
	}
}
