/*
 * Scrolls the renderer's main texture horizontally by 0.1 texture widths per second, so a
 * repeating texture loops every 10 seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class Offset : MonoBehaviour
{
	private Transform _player;

	private float _distance;

	public virtual void Start()
	{
		this._player = GameObject.FindGameObjectWithTag("Player").transform;
	}

	public virtual void Update()
	{
		this._distance += 0.1f * Time.deltaTime;
		this.renderer.material.mainTextureOffset = new Vector2(this._distance, 0);
	}
}
