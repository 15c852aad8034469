/*
 * Drives a cannonball aimed at the player. Start looks up the scene objects named "Water" and
 * "Player". Each frame, Update compares the ball's height with the water's height, spawning a
 * splash just above the surface and destroying the ball once it is a full unit below. A collision
 * with an object named "Player" or "CannonBall" spawns the explosion and destroys the ball.
 */
using System;
using UnityEngine;

[Serializable]
public class EnemyCannonBall : MonoBehaviour
{
    public GameObject WaterSplashObject;
    public Transform explosionObject;
    private GameObject WaterObject;
    public Player Player;
    public GameObject GUI1;
    
    public EnemyCannonBall() : base()
    {
    }
    
    public virtual void Start()
    {
        this.WaterObject = GameObject.Find("Water");
        this.Player = GameObject.Find("Player").GetComponent<Player>();
    }
    
    public virtual void Update()
    {
        bool nearSurface = this.transform.position.y <= this.WaterObject.transform.position.y + 0.1F;
        bool aboveWater = this.transform.position.y > this.WaterObject.transform.position.y;
        // The splash band is 0.1 units high, and a prefab is spawned on every frame the ball
        // spends inside it.
        if (nearSurface & aboveWater)
        {
            UnityEngine.Object.Instantiate(this.WaterSplashObject, this.transform.position, Quaternion.identity);
        }
        if (this.transform.position.y <= this.WaterObject.transform.position.y - 1)
        {
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }
    
    public virtual void OnCollisionEnter(Collision collision)
    {
        bool hitPlayer = collision.collider.name == "Player";
        bool hitCannonBall = collision.collider.name == "CannonBall";
        if (hitPlayer | hitCannonBall)
        {
            // Only the first contact is used, and the explosion is rotated so its up axis follows
            // the contact normal.
            ContactPoint contact = collision.contacts[0];
            Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
            Vector3 pos = contact.point;
            UnityEngine.Object.Instantiate(this.explosionObject, pos, rot);
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }
    
    public virtual void Main()
    {
    }
}
