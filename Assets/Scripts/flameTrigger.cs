/*
 * Places a pickup at the bottom of the player's vertical range and scrolls it toward the player,
 * awarding score once when reached. Start zeroes its scale, hides the "red" child, and sets y to
 * the negative of ControlsMouse._limitVertical plus a random lift, with a random yaw and x jitter.
 * Each frame Update moves it along -z by the player's _flySpeed and grows it within _openRange.
 * Inside _pickupRange it scores once: it updates score, streak, streak-text scale and level, swaps
 * the white child for red, and plays its audio.
 */
using System;
using UnityEngine;

[Serializable]
public class flameTrigger : MonoBehaviour
{
	private Transform _thisTransform;

	private Transform _player;

	private bool _passed;

	public float _openRange = 10f;

	private bool _opened;

	public float _minRotation;

	public float _maxRotation;

	public float _offsetX;

	public float _offsetY;

	public float _speedUp = 5f;

	public float _scoreValue = 100f;

	public virtual void Start()
	{
		_thisTransform = this.transform;
		_player = GameObject.FindGameObjectWithTag("Player").transform;
		this.transform.Find("red").gameObject.SetActive(false);
		_thisTransform.localScale = Vector3.zero;
		// For example, a _limitVertical of 4 puts y at -4, and the lift added below raises it by 0
		// to _offsetY.
		float tempY = _player.GetComponent<ControlsMouse>()._limitVertical * -1f;
		Vector3 position = _thisTransform.position;
		position.y = tempY;
		_thisTransform.position = position;
		float tempRot = UnityEngine.Random.Range(_minRotation, _maxRotation);
		Vector3 angles = _thisTransform.localEulerAngles;
		angles.y = tempRot;
		_thisTransform.localEulerAngles = angles;
		// The x jitter lies in [-_offsetX, _offsetX] around the position from the scene.
		float tempX = _thisTransform.position.x + UnityEngine.Random.Range(-_offsetX, _offsetX);
		position = _thisTransform.position;
		position.x = tempX;
		_thisTransform.position = position;
		tempY = _thisTransform.position.y + UnityEngine.Random.Range(0f, _offsetY);
		position = _thisTransform.position;
		position.y = tempY;
		_thisTransform.position = position;
	}

	public virtual void Update()
	{
		// The pickup moves toward the player on -z at _flySpeed units per second instead of the
		// player moving forward.
		float tempZ = _thisTransform.position.z - _player.GetComponent<Player>()._flySpeed * Time.deltaTime;
		Vector3 position = _thisTransform.position;
		position.z = tempZ;
		_thisTransform.position = position;
		if (Vector3.Distance(_thisTransform.position, _player.position) < _openRange)
		{
			// The factor deltaTime × 5 eases the scale from the zero set in Start toward one, so
			// it keeps shrinking the gap without a fixed end time.
			_thisTransform.localScale = Vector3.Lerp(_thisTransform.localScale, new Vector3(1f, 1f, 1f), Time.deltaTime * 5f);
		}
		// _passed stops a second award: without it, every frame spent inside pickup range would
		// add score and streak again.
		if (Vector3.Distance(_thisTransform.position, _player.position) >= ((Component)_player).GetComponent<Player>()._pickupRange || _passed)
		{
			return;
		}
		_passed = true;
		((Component)_player).GetComponent<Player>()._score += _scoreValue * ((Component)_player).GetComponent<Player>()._streak;
		((Component)_player).GetComponent<Player>()._scoreText.text = ((Component)_player).GetComponent<Player>()._score.ToString();
		((Component)_player).GetComponent<Player>()._streak++;
		// Past a streak of 10 the text scale is 0.09 + streak × 0.01; a streak of 12 gives 0.21
		// and 31 gives 0.40.
		if (((Component)_player).GetComponent<Player>()._streak > 10)
		{
			float tempStreak = 0.09f + _player.GetComponent<Player>()._streak * 0.01f;
			Vector3 streakScale = _player.GetComponent<Player>()._streakText.transform.localScale;
			streakScale.y = tempStreak;
			_player.GetComponent<Player>()._streakText.transform.localScale = streakScale;
			streakScale = _player.GetComponent<Player>()._streakText.transform.localScale;
			streakScale.x = tempStreak;
			_player.GetComponent<Player>()._streakText.transform.localScale = streakScale;
		}
		// This caps the text scale at 0.4, so from a streak of 32 (0.41) it stays at 0.4.
		if (((Component)((Component)_player).GetComponent<Player>()._streakText).transform.localScale.x > 0.4f)
		{
			float tempStreak = 0.4f;
			Vector3 streakScale = _player.GetComponent<Player>()._streakText.transform.localScale;
			streakScale.y = tempStreak;
			_player.GetComponent<Player>()._streakText.transform.localScale = streakScale;
			streakScale = _player.GetComponent<Player>()._streakText.transform.localScale;
			streakScale.x = tempStreak;
			_player.GetComponent<Player>()._streakText.transform.localScale = streakScale;
		}
		// The next threshold grows by _scoreIncrement times the level before the level is raised,
		// so each level needs a larger gap.
		if (((Component)_player).GetComponent<Player>()._score > ((Component)_player).GetComponent<Player>()._scoreToLevel)
		{
			((Component)_player).GetComponent<Player>()._scoreToLevel += ((Component)_player).GetComponent<Player>()._scoreIncrement * ((Component)_player).GetComponent<Player>()._level;
			((Component)_player).GetComponent<Player>()._level++;
			((Component)_player).GetComponent<Player>()._flySpeed += ((Component)_player).GetComponent<Player>()._levelUpSpeed;
			((Component)_player).GetComponent<Player>().hasFlame = true;
			Debug.Log("flame var found");
			foreach (Transform effect in _player.GetComponent<Player>()._levelUpEffects)
			{
				UnityEngine.Object.Instantiate(effect);
			}
		}
		// Showing the red child instead of the white one marks the pickup as collected.
		this.transform.Find("white").gameObject.SetActive(false);
		this.transform.Find("red").gameObject.SetActive(true);
		((Component)this).audio.pitch = Mathf.Clamp(((Component)_player).GetComponent<Player>()._streak * ((Component)_player).GetComponent<Player>()._streakPitch, ((Component)this).audio.pitch, ((Component)_player).GetComponent<Player>()._streakPitchMax);
		// The pitch set just above is streak × _streakPitch, clamped between the current pitch and
		// _streakPitchMax, so it can rise but cannot fall.
		this.audio.Play();
	}
}
