/*
 * Each frame, a left click is raycast from the main camera. A hit on a "breakable" collider while
 * DataCenter.enableBreak is set plays that collider's animation; if DataCenter.hitIntervalTime has
 * passed since the last counted hit, it also calls Smash and spawns a score effect.
 */
using System;
using UnityEngine;

[Serializable]
public class TapToBreak : MonoBehaviour
{
	public GameObject hitFX;
	public GameObject scoreVFX;
	private float lastSpawnTime;
	private float currentTime;
	private Vector3 hitPt;
	private Vector3 hitPtVFX;
	private RaycastHit hit;
	private int hitCounter;
	private float randomNumber;
	public virtual void Update()
	{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if ( Input.GetMouseButtonDown(0) && Physics.Raycast(ray,out hit) )
		{
			randomNumber = UnityEngine.Random.Range(-0.9f,0.3f);
			hitPt = hit.point;
			// The score effect is shifted by -0.9 to 0.3 along x and fixed at z -2.
			hitPtVFX = new Vector3(hitPt.x + randomNumber,hitPt.y,-2);
			if ( hit.collider.tag == "breakable" && DataCenter.enableBreak )
			{
				hit.collider.animation.Play();
				currentTime = Time.time;
				if ( currentTime - lastSpawnTime > DataCenter.hitIntervalTime )
				{
					Smash();
					hitCounter++;
					Instantiate(scoreVFX,hitPtVFX,transform.rotation);
					lastSpawnTime = currentTime;
				}
			}
		}
	}
	
	public virtual void Smash()
	{
		ObjectHP hp = hit.collider.GetComponent<ObjectHP>();
		if ( hp == null )
		{
			return;
		}
		if ( !(hp.currentHealth <= 0) )
		{
			Instantiate(hitFX,hit.point,transform.rotation);
			hp.currentHealth = hp.currentHealth - DataCenter.damagePoint;
			DataCenter.score += DataCenter.hitScore;
			DataCenter.hitCounter = hitCounter;
		}
		// Storing the point once health is at or below zero gives ObjectHP the position for its
		// explosion on its next Update.
		if ( hp.currentHealth < 0 || hp.currentHealth == 0 )
		{
			DataCenter.hitFinalPt = hitPt;
		}
	}
}
