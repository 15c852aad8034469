/*
 * Turns this object toward a target in LateUpdate, after all Update calls. When smoothing is on,
 * it Slerps by deltaTime times damping. When smoothing is off, it snaps with LookAt. With no
 * target it does nothing.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Camera-Control/Smooth Look At")]
public class SmoothLookAt : MonoBehaviour
{
    public Transform target;
    public float damping;
    public bool smooth;
    
    public SmoothLookAt() : base()
    {
        this.damping = 6F;
        this.smooth = true;
    }
    
    public virtual void LateUpdate()
    {
        if (this.target)
        {
            if (this.smooth)
            {
                var lookPos = this.target.position - this.transform.position;
                var rotation = Quaternion.LookRotation(lookPos);
                // With damping 6 at 60 fps, the step is about 0.1, so each frame closes roughly a
                // tenth of the remaining angle.
                this.transform.rotation = Quaternion.Slerp(this.transform.rotation, rotation, UnityEngine.Time.deltaTime * this.damping);
            }
            else
            {
                this.transform.LookAt(this.target);
            }
        }
    }
    
    public virtual void Start()
    {
        // Freezing rigidbody rotation keeps physics from changing the rotation this script sets.
        if (this.rigidbody)
        {
            this.rigidbody.freezeRotation = true;
        }
    }
    
    public virtual void Main()
    {
    }
}
