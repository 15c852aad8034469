/*
 * A ring that spawns at zero scale near the Player's lower vertical limit with a random yaw and
 * random offsets, then moves toward negative z by the Player's _flySpeed. Within _openRange of the
 * Player it grows toward full size. Within the Player's _pickupRange it scores once, raises the
 * streak and may level the Player up, then swaps its Yellow child for Green and plays its sound at
 * a pitch that rises with the streak. Unlike Item, it is not destroyed on pickup and keeps moving.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class Ring : MonoBehaviour
{
	private Transform _thisTransform;

	private Transform _player;

	private bool _passed;

	public float _openRange;

	private bool _opened;

	public float _minRotation;

	public float _maxRotation;

	public float _offsetX;

	public float _offsetY;

	public float _speedUp;

	public float _scoreValue;

	public Ring()
	{
		this._openRange = 10;
		this._speedUp = 5;
		this._scoreValue = 100;
	}

	public virtual void Start()
	{
		this._thisTransform = this.transform;

		this._player = GameObject.FindGameObjectWithTag("Player").transform;

		// Green starts hidden and appears only on pickup, when Yellow is hidden. Both children
		// must exist, or Find returns null and the call fails.
		this.transform.Find("Green").gameObject.SetActive(false);

		this._thisTransform.localScale = Vector3.zero;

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
		float tempZ = this._thisTransform.position.z - this._player.GetComponent<Player>()._flySpeed * Time.deltaTime;
		Vector3 position = this._thisTransform.position;
		position.z = tempZ;
		this._thisTransform.position = position;

		// Lerp with t = 5 × deltaTime closes about 8% of the gap to full size per frame at 60 fps.
		if (Vector3.Distance(this._thisTransform.position, this._player.position) < this._openRange)
			this._thisTransform.localScale = Vector3.Lerp(this._thisTransform.localScale, new Vector3(1, 1, 1), Time.deltaTime * 5);

		if (Vector3.Distance(this._thisTransform.position, this._player.position) < this._player.GetComponent<Player>()._pickupRange && this._passed == false)
		{
			this._passed = true;

			this._player.GetComponent<Player>()._score += this._scoreValue * this._player.GetComponent<Player>()._streak;
			this._player.GetComponent<Player>()._scoreText.text = this._player.GetComponent<Player>()._score.ToString();

			this._player.GetComponent<Player>()._streak += 1;

			if (this._player.GetComponent<Player>()._streak > 10)
			{
				// Above a streak of 10, the streak text scales to 0.09 plus 0.01 per streak: 11
				// gives 0.2 and 31 gives 0.4. From a streak of 32, the next check caps the scale
				// at 0.4.
				float tempStreak = 0.09f + (this._player.GetComponent<Player>()._streak * 0.01f);
				Vector3 streakScale = this._player.GetComponent<Player>()._streakText.transform.localScale;
				streakScale.y = tempStreak;
				this._player.GetComponent<Player>()._streakText.transform.localScale = streakScale;
				streakScale = this._player.GetComponent<Player>()._streakText.transform.localScale;
				streakScale.x = tempStreak;
				this._player.GetComponent<Player>()._streakText.transform.localScale = streakScale;
			}

			if (this._player.GetComponent<Player>()._streakText.transform.localScale.x > 0.4f)
			{
				float tempStreak = 0.4f;
				Vector3 streakScale = this._player.GetComponent<Player>()._streakText.transform.localScale;
				streakScale.y = tempStreak;
				this._player.GetComponent<Player>()._streakText.transform.localScale = streakScale;
				streakScale = this._player.GetComponent<Player>()._streakText.transform.localScale;
				streakScale.x = tempStreak;
				this._player.GetComponent<Player>()._streakText.transform.localScale = streakScale;
			}

			//level up
			if (this._player.GetComponent<Player>()._score > this._player.GetComponent<Player>()._scoreToLevel)
			{
				// The threshold rises by _scoreIncrement times the level before the level is
				// raised, so one pickup levels up at most once.
				this._player.GetComponent<Player>()._scoreToLevel += this._player.GetComponent<Player>()._scoreIncrement * this._player.GetComponent<Player>()._level;
				this._player.GetComponent<Player>()._level += 1;

				// A higher _flySpeed also speeds up the movement of rings and obstacles and the
				// Dispenser's spawn pace, since all of them read it.
				this._player.GetComponent<Player>()._flySpeed += this._player.GetComponent<Player>()._levelUpSpeed;

				for (int i = 0; i < this._player.GetComponent<Player>()._levelUpEffects.Length; i++)
				{
					Instantiate(this._player.GetComponent<Player>()._levelUpEffects[i]);
				}
			}

			this.transform.Find("Yellow").gameObject.SetActive(false);
			this.transform.Find("Green").gameObject.SetActive(true);

			// The current pitch is the lower clamp bound, so while pitch is under _streakPitchMax
			// a pickup never lowers it. Pitch follows streak times _streakPitch up to that
			// maximum.
			this.audio.pitch = Mathf.Clamp(this._player.GetComponent<Player>()._streak * this._player.GetComponent<Player>()._streakPitch, this.audio.pitch, this._player.GetComponent<Player>()._streakPitchMax);
			this.audio.Play();
		}
	}
}
