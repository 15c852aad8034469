/*
 * Spawns ring and obstacle prefabs at its own position, paced by the distance the tagged Player's
 * _flySpeed covers rather than by time. One countdown measures the current section; when it runs
 * out, the dispenser switches between rings and obstacles, picks a new length and sets a new spawn
 * spacing. A second counter adds up distance and spawns one random prefab from the current
 * section's array each time it reaches that spacing.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class Dispenser : MonoBehaviour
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

	public Dispenser()
	{
		this._level = 1;
		this._pointsToLevel = 5000;
		this._pointsIncrement = 2000;
		this._changeSection = 5;
		this._section = "rings";
	}

	public virtual void Start()
	{
		this._thisTransform = this.transform;
		this._player = GameObject.FindGameObjectWithTag("Player").transform;
		// Starting the counter at the spacing makes the first spawn happen on the first Update.
		this._obstaclesRateCount = this._obstaclesRate;
	}

	public virtual void Update()
	{
		if (this._changeSection > 0)
		{
			this._changeSection -= this._player.GetComponent<Player>()._flySpeed * Time.deltaTime;
		}
		else
		{
			// The int overload gives 30 to 49. Obstacles then spawn every 20 units of travel and
			// rings every 10, so at _flySpeed 20 a ring appears every half second.
			this._changeSection = Random.Range(30, 50);
			if (this._section == "rings")
			{
				this._section = "obstacles";
				this._obstaclesRate = 20;
			}
			else
			{
				this._section = "rings";
				this._obstaclesRate = 10;
			}
		}
		this._obstaclesRateCount += this._player.GetComponent<Player>()._flySpeed * Time.deltaTime;
		if (this._obstaclesRateCount >= this._obstaclesRate)
		{
			// Resetting to zero drops any overshoot, so the real spacing can be slightly more than
			// the rate.
			this._obstaclesRateCount = 0;
			if (this._section == "obstacles")
			{
				// An empty array always throws here.
				Instantiate(this._obstacles[Random.Range(0, this._obstacles.Length)], this._thisTransform.position, Quaternion.identity);
			}
			else if (this._section == "rings")
			{
				Instantiate(this._rings[Random.Range(0, this._rings.Length)], this._thisTransform.position, Quaternion.identity);
			}
		}
	}

	public virtual void OnDrawGizmos()
	{
		// Draws the limits as a rectangle centred on the world x/y origin at the dispenser's
		// depth, ignoring its x, y and rotation.
		Gizmos.DrawLine(new Vector3(-this._LimitHorizontal, this._LimitVertical, this.transform.position.z), new Vector3(this._LimitHorizontal, this._LimitVertical, this.transform.position.z));
		Gizmos.DrawLine(new Vector3(this._LimitHorizontal, this._LimitVertical, this.transform.position.z), new Vector3(this._LimitHorizontal, -this._LimitVertical, this.transform.position.z));
		Gizmos.DrawLine(new Vector3(this._LimitHorizontal, -this._LimitVertical, this.transform.position.z), new Vector3(-this._LimitHorizontal, -this._LimitVertical, this.transform.position.z));
		Gizmos.DrawLine(new Vector3(-this._LimitHorizontal, -this._LimitVertical, this.transform.position.z), new Vector3(-this._LimitHorizontal, this._LimitVertical, this.transform.position.z));
	}
}
