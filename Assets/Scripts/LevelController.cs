/*
 * Caches its own transform and the Player-tagged transform at Start and holds defaults for the
 * level and coin threshold, but its Update does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelController : MonoBehaviour
{
	private Transform _thisTransform;

	private Transform _player;

	public int _level;

	public int _coinsToLevel;

	public int _coinsIncrement;

	public LevelController()
	{
		this._level = 1;
		this._coinsToLevel = 5000;
		this._coinsIncrement = 2000;
	}

	public virtual void Start()
	{
		this._thisTransform = this.transform;
		this._player = GameObject.FindGameObjectWithTag("Player").transform;
	}

	public virtual void Update()
	{
	}
}
