using System;
using UnityEngine;

/// <summary>
/// Steers the player: maps the pointer across the screen onto the play area limits and writes it
/// into the x and y of the player's target position.
/// </summary>
[Serializable]
public class ControlsMouse : MonoBehaviour
{
	public float _limitHorizontal;

	public float _limitVertical;

	public ControlsMouse()
	{
		this._limitHorizontal = 4;
		this._limitVertical = 2;
	}

	public virtual void Update()
	{
		Player player = this.GetComponent<Player>();
		player._targetPos.x = (Mathf.Clamp(Input.mousePosition.x / Screen.width, 0, 1) * 2 - 1) * this._limitHorizontal;
		player._targetPos.y = (Mathf.Clamp(Input.mousePosition.y / Screen.height, 0, 1) * 2 - 1) * this._limitVertical;
	}
}
