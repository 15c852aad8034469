/*
 * A pickup that sets itself to zero scale at Start and takes a random spot near the Player's lower
 * vertical limit with a random yaw. Update only measures the distance to the tagged Player and
 * never moves the item. Once the Player is within its pickup range, it adds score scaled by the
 * streak, raises the streak, may level the Player up, and destroys itself.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class Item : MonoBehaviour
{
	private Transform _thisTransform;

	private Transform _player;

	private bool _passed;

	public float _minRotation;

	public float _maxRotation;

	public float _offsetX;

	public float _offsetY;

	public float _speedUp;

	public float _scoreValue;

	public Item()
	{
		this._speedUp = 5;
		this._scoreValue = 100;
	}

	public virtual void Start()
	{
		this._thisTransform = this.transform;

		this._player = GameObject.FindGameObjectWithTag("Player").transform;

		this._thisTransform.localScale = Vector3.zero;

		// Height starts at minus the ControlsMouse vertical limit and then gets a random lift of 0
		// to _offsetY below. The x position moves by up to ±_offsetX around the spawn point.
		float tempY = this._player.GetComponent<ControlsMouse>()._limitVertical * -1;
		Vector3 position = this._thisTransform.position;
		position.y = tempY;
		this._thisTransform.position = position;

		float tempRot = Random.Range(this._minRotation, this._maxRotation);
		Vector3 angles = this._thisTransform.localEulerAngles;
		angles.y = tempRot;
		this._thisTransform.localEulerAngles = angles;

		float tempX = this._thisTransform.position.x + Random.Range(-this._offsetX, this._offsetX);
		position = this._thisTransform.position;
		position.x = tempX;
		this._thisTransform.position = position;

		tempY = this._thisTransform.position.y + Random.Range(0f, this._offsetY);
		position = this._thisTransform.position;
		position.y = tempY;
		this._thisTransform.position = position;
	}

	public virtual void Update()
	{
		// _passed stops the pickup from scoring a second time before Destroy takes effect.
		if (Vector3.Distance(this._thisTransform.position, this._player.position) < this._player.GetComponent<Player>()._pickupRange && this._passed == false)
		{
			this._passed = true;

			// The streak is read before it is raised, so _scoreValue 100 at streak 3 adds 300.
			this._player.GetComponent<Player>()._score += this._scoreValue * this._player.GetComponent<Player>()._streak;
			this._player.GetComponent<Player>()._scoreText.text = this._player.GetComponent<Player>()._score.ToString();

			this._player.GetComponent<Player>()._streak += 1;

			//level up
			if (this._player.GetComponent<Player>()._score > this._player.GetComponent<Player>()._scoreToLevel)
			{
				// The threshold grows by _scoreIncrement times the level before the level is
				// raised, so thresholds spread further apart as levels rise. One pickup levels up
				// at most once, even if the score passes several thresholds.
				this._player.GetComponent<Player>()._scoreToLevel += this._player.GetComponent<Player>()._scoreIncrement * this._player.GetComponent<Player>()._level;
				this._player.GetComponent<Player>()._level += 1;

				this._player.GetComponent<Player>()._flySpeed += this._player.GetComponent<Player>()._levelUpSpeed;

				for (int i = 0; i < this._player.GetComponent<Player>()._levelUpEffects.Length; i++)
				{
					Instantiate(this._player.GetComponent<Player>()._levelUpEffects[i]);
				}
			}

			Destroy(this.gameObject);
		}
	}
}
