/*
 * Any collider entering this trigger sets vertingLeft on the Player component of the object named
 * "Player", found in Start.
 */
using System;
using UnityEngine;

[Serializable]
public class leftVertTrigger : MonoBehaviour
{
	public Player Player;

	public virtual void Start()
	{
		Player = GameObject.Find("Player").GetComponent<Player>();
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		Player.vertingLeft = true;
	}
}
