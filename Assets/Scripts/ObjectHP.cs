/*
 * Tracks a breakable object's health and mirrors it to DataCenter.updateHP every frame. Once
 * health is zero or less, it spawns a ragdoll, destroys this object, places an explosion collider
 * at DataCenter.hitFinalPt for 0.05 seconds and sets DataCenter.allDestroyed.
 */
using System;
using UnityEngine;

[Serializable]
public class ObjectHP : MonoBehaviour
{
	public GameObject ragdoll;
	public GameObject explosionCollider;
	public GameObject deadFX;
	public float currentHealth;
	private float maxHP;
	public ObjectHP()
	{
		currentHealth = 100f;
	}

	public virtual void Start()
	{
		maxHP = currentHealth;
		animation.wrapMode = WrapMode.Once;
		animation.Stop();
	}

	public virtual void Update()	
    {
		DataCenter.updateHP = currentHealth;
		if ( !(currentHealth > 0) )
		{
			Instantiate(ragdoll,transform.position,transform.rotation);
			GameObject explosion = (GameObject)Instantiate(explosionCollider,DataCenter.hitFinalPt,transform.rotation);
			UnityEngine.Object.Destroy(gameObject);
			UnityEngine.Object.Destroy(explosion,0.05f);
			DataCenter.allDestroyed = true;
		}
	}
}
