/*
 * Spawns rings or obstacles at its own position, alternating between "rings" and "obstacles"
 * sections. Both the section length and the spawn spacing are counted in player travel, using the
 * Player's _flySpeed, rather than in time. At each section switch, a new section length and a new
 * spawn rate are drawn. Gizmos outline the ±limit rectangle at the spawner's depth.
 */
using System;
using UnityEngine;

[Serializable]
public class sideDispencer : MonoBehaviour
{
    private Transform _thisTransform;
    private Transform _player;
    public int _level;
    public int _pointsToLevel;
    public int _pointsIncrement;
    public Transform[] _obstacles;
    public float _obstaclesRate;
    private float _obstaclesRateCount;
    public float _LimitHorizontal;
    public float _LimitVertical;
    public Transform[] _rings;
    public float _changeSection;
    public string _section;
    
    public sideDispencer() : base()
    {
        this._level = 1;
        this._pointsToLevel = 5000;
        this._pointsIncrement = 2000;
        this._changeSection = 5F;
        this._section = "rings";
    }
    
    public virtual void Start()
    {
        this._thisTransform = this.transform;
        this._player = GameObject.FindGameObjectWithTag("Player").transform;
        // Starting the counter at the rate makes the first Update spawn immediately.
        this._obstaclesRateCount = this._obstaclesRate;
    }
    
    public virtual void Update()
    {
        if (this._changeSection > 0F)
        {
            // The section countdown drains at flySpeed/12 per second. With flySpeed 30, the
            // initial 5 lasts 2 seconds.
            this._changeSection -= this._player.GetComponent<Player>()._flySpeed * UnityEngine.Time.deltaTime / 12F;
        }
        else
        {
            // Integer Random.Range excludes the maximum, so sections last 30 to 49 units. Obstacle
            // spacing is 10 to 19, and ring spacing is 9 to 11.
            this._changeSection = UnityEngine.Random.Range(30, 50);
            if (this._section == "rings")
            {
                this._section = "obstacles";
                this._obstaclesRate = UnityEngine.Random.Range(10, 20);
            }
            else
            {
                this._section = "rings";
                this._obstaclesRate = UnityEngine.Random.Range(9, 12);
            }
        }
        // The spawn counter fills at flySpeed/6 per second. With flySpeed 30 and rate 10, one item
        // spawns every 2 seconds.
        this._obstaclesRateCount += this._player.GetComponent<Player>()._flySpeed * UnityEngine.Time.deltaTime / 6F;
        if (this._obstaclesRateCount >= this._obstaclesRate)
        {
            // Resetting to zero discards any overshoot past the rate.
            this._obstaclesRateCount = 0F;
            if (this._section == "obstacles")
            {
                UnityEngine.Object.Instantiate(this._obstacles[UnityEngine.Random.Range(0, this._obstacles.Length)], this._thisTransform.position, Quaternion.identity);
            }
            else
            {
                if (this._section == "rings")
                {
                    UnityEngine.Object.Instantiate(this._rings[UnityEngine.Random.Range(0, this._rings.Length)], this._thisTransform.position, Quaternion.identity);
                }
            }
        }
    }
    
    public virtual void OnDrawGizmos()
    {
        // The rectangle is centred on the world x/y origin, not on the spawner, and only its z
        // follows the spawner.
        Gizmos.DrawLine(new Vector3(-this._LimitHorizontal, this._LimitVertical, this.transform.position.z), new Vector3(this._LimitHorizontal, this._LimitVertical, this.transform.position.z));
        Gizmos.DrawLine(new Vector3(this._LimitHorizontal, this._LimitVertical, this.transform.position.z), new Vector3(this._LimitHorizontal, -this._LimitVertical, this.transform.position.z));
        Gizmos.DrawLine(new Vector3(this._LimitHorizontal, -this._LimitVertical, this.transform.position.z), new Vector3(-this._LimitHorizontal, -this._LimitVertical, this.transform.position.z));
        Gizmos.DrawLine(new Vector3(-this._LimitHorizontal, -this._LimitVertical, this.transform.position.z), new Vector3(-this._LimitHorizontal, this._LimitVertical, this.transform.position.z));
    }
    
    public virtual void Main()
    {
    }
}
