/*
 * Sets the Player component's spinning flag whenever any collider enters this object's trigger.
 * The component is found in Start via the object named "Player".
 */
using System;
using UnityEngine;

[Serializable]
public class spinTrigger : MonoBehaviour
{
    public Player Player;
    
    public spinTrigger() : base()
    {
    }
    
    public virtual void Start()
    {
        this.Player = GameObject.Find("Player").GetComponent<Player>();
    }
    
    public virtual void OnTriggerEnter(Collider other)
    {
        Player.spinning = true;
    }
    
    public virtual void Main()
    {
    }
}
