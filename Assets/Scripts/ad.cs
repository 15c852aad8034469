/*
 * Spins the object about its y axis at 6 degrees per second per rotation per minute.
 */
using System;
using System.Diagnostics;
using UnityEngine;
using Debug = UnityEngine.Debug;

[Serializable]
public class ad : MonoBehaviour
{
	public float rotationsPerMinute = 10f;

	public virtual void Update()
	{
		transform.Rotate(0f, 6f * rotationsPerMinute * Time.deltaTime, 0f);
	}
}
