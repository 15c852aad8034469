/*
 * Loads the scene with build index _level, 1 by default, as soon as it starts.
 */
using System;
using UnityEngine;

[Serializable]
public class LoadLevel : MonoBehaviour
{
	public int _level;

	public LoadLevel()
	{
		this._level = 1;
	}

	public virtual void Start()
	{
		Application.LoadLevel(this._level);
	}
}
