/*
 * Runs the player each frame: copies the streak and score into static fields and DataCenter.score,
 * picks an animation, refreshes the text, and starts countdown coroutines for the shield, flame,
 * spin and vert states. Movement and hurt handling wait until _controlDelay runs out.
 * OnTriggerEnter applies hits and shows GUI1, which FixedUpdate fades. Health and the streak
 * fields are static, so they outlive scene loads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Player : MonoBehaviour
{
	public Transform _thisTransform;

	/// <summary>
	/// Update copies _streak here each frame and raises bestStreak to match; Start resets
	/// bestStreak to 0.
	/// </summary>
	[NonSerialized]
	public static int currentStreak;

	[NonSerialized]
	public static int bestStreak;

	public string deadScene;

	/// <summary>
	/// Awake puts it back to 100 and stores it under the "run time health" key; each hit takes 25,
	/// so four hits reach 0.
	/// </summary>
	[NonSerialized]
	public static int Health = 100;

	/// <summary>
	/// Seconds Update counts down before control begins; when it runs out the _controlEffects are
	/// instantiated once and movement starts.
	/// </summary>
	public double _controlDelay = 2.0;

	public Transform[] _controlEffects;

	[NonSerialized]
	public static bool spinning;

	[NonSerialized]
	public static bool vertingLeft;

	[NonSerialized]
	public static bool vertingRight;

	public GameObject GUI1;

	public int displayFor;

	public Transform spawnpoint;

	public GameObject particle;

	/// <summary>
	/// Fade clock for GUI1: -1 holds it fully shown while OnTriggerEnter waits, and from 0
	/// FixedUpdate counts up and fades it.
	/// </summary>
	public float animTime;

	private bool _control;

	public virtual void Awake()
	{
		if (Health != 100)
		{
			Health = 100;
			PlayerPrefs.SetInt("run time health", Health);
		}
	}

	public virtual void Start()
	{
		if (bestStreak != 0)
		{
			bestStreak = 0;
		}
		hasShield = false;
		shieldObj.active = false;
		hasFlame = false;
		myFlameObj.active = false;
		spinning = false;
		GUI1.guiTexture.enabled = false;
		_thisTransform = transform;
		_targetPos = _thisTransform.position;
		foreach (var part in _boost)
		{
			part.particleSystem.Stop();
		}
	}

	public virtual void Update()
	{
		currentStreak = _streak;
		DataCenter.score = (int)_score;
		if (currentStreak > bestStreak)
		{
			bestStreak = currentStreak;
		}
		// A hit overrides everything; otherwise spin beats left vert, which beats right vert,
		// before falling back to glide.
		if (_hurt <= 0)
		{
			if (spinning == true)
			{
				animation.Play("spin");
			}
			else if (vertingLeft == true)
			{
				animation.Play("leftVert");
			}
			else if (vertingRight == true)
			{
				animation.Play("rightVert");
			}
			else
			{
				animation.Play("glide");
			}
		}
		else
		{
			animation.Play("hurt");
			animation.Play("GUARD");
		}
		_scoreText.GetComponent<TextMesh>().text = _score.ToString();
		_speedText.GetComponent<TextMesh>().text = _flySpeed.ToString();
		_streakText.GetComponent<TextMesh>().text = _streak + "X";
		// Shrinks the text 0.005 per frame and copies y into x; a scale of 0.5 in both reaches 0.1
		// after 80 frames and stops.
		if (_streakText.transform.localScale.x > 0.1)
		{
			Vector3 streakScale = _streakText.transform.localScale;
			streakScale.y = streakScale.y - 0.005f;
			streakScale.x = streakScale.y;
			_streakText.transform.localScale = streakScale;
		}
		if (hasShield == true && shieldRunning == 0)
		{
			StartCoroutine(turnOffShield());
			Debug.Log("shield activated");
		}
		// The flame object is lit while a countdown runs, so a second one doesn't start.
		if (hasFlame == true && !myFlameObj.active)
		{
			StartCoroutine(turnOffFlame());
			Debug.Log("flame activated");
		}
		// StartCoroutine runs turnOffShield up to its first yield at once, setting shieldCount to
		// 10, so a fresh shield is not cleared here on the same frame.
		if (shieldCount <= 0)
		{
			shieldObj.active = false;
			hasShield = false;
		}
		if (spinning == true)
		{
			StartCoroutine(turnOffSpin());
		}
		if (vertingLeft == true)
		{
			StartCoroutine(turnOffVertLeft());
		}
		if (vertingRight == true)
		{
			StartCoroutine(turnOffVertRight());
		}
		if (_controlDelay > 0)
		{
			_controlDelay -= Time.deltaTime;
		}
		else if (!_control)
		{
			_control = true;
			foreach (var part in _controlEffects)
			{
				Instantiate(part);
			}
		}
		else
		{
			if (_hurt > 0)
			{
				_hurt -= Time.deltaTime;
				// Pitches forward at 600 degrees per second times _hurt, so the spin slows
				// linearly as _hurt counts from 1 to 0.
				_thisTransform.Rotate(Vector3.right * 600 * _hurt * Time.deltaTime);
			}
			else
			{
				// Eases a share of the remaining gap each frame: with _sideSpeed 20 and a 0.016 s
				// frame, 32 percent.
				_thisTransform.position = Vector3.Lerp(_thisTransform.position, _targetPos, Time.deltaTime * _sideSpeed);
				if (_thisTransform.position.y >= -1)
				{
					_splashEffect.enableEmission = true;
					Vector3 splashPos = _splashEffect.transform.position;
					splashPos.x = _thisTransform.position.x;
					_splashEffect.transform.position = splashPos;
				}
				else
				{
					_splashEffect.enableEmission = false;
				}
				Vector3 angles = _thisTransform.localEulerAngles;
				// Pitch is 20 degrees per unit above the target and roll 2 degrees per unit to its
				// side, with yaw held at 0; 0.5 above gives 10 degrees.
				angles.x = (_thisTransform.position.y - _targetPos.y) * 20;
				_thisTransform.localEulerAngles = angles;
				angles = _thisTransform.localEulerAngles;
				angles.y = 0;
				_thisTransform.localEulerAngles = angles;
				angles = _thisTransform.localEulerAngles;
				angles.z = (_thisTransform.position.x - _targetPos.x) * 2;
				_thisTransform.localEulerAngles = angles;
			}
			if (_boostTime > 0)
			{
				_boostTime -= Time.deltaTime;
			}
			else if (_boostTime != 0)
			{
				// _boostTime stays below zero once it has run out, so the boost particles are
				// stopped on each later frame.
				foreach (var part in _boost)
				{
					part.particleSystem.Stop();
				}
			}
		}
	}

	public virtual IEnumerator OnTriggerEnter(Collider other)
	{
		// Every trigger but "spin" can hurt; a "shield" pickup sets hasShield first, so it blocks
		// its own hit.
		if (other.gameObject.tag != "spin")
		{
			if (other.gameObject.tag == "shield")
			{
				hasShield = true;
			}
			// Resets the streak to 1, shakes the camera, vibrates and shows GUI1, then waits
			// displayFor seconds before checking for death and playing the crash effect.
			if (_hurt <= 0 && !hasShield)
			{
				_hurt = 1;
				_streak = 1;
				Health -= 25;
				PlayerPrefs.SetInt("run time health", Health);
				Camera.main.GetComponent<Shake>()._shake = 1;
				Handheld.Vibrate();
				GUI1.guiTexture.enabled = true;
				animTime = -1f;
				yield return new WaitForSeconds(displayFor);
				animTime = 0;
				if (Health <= 0)
				{
					Application.LoadLevel(deadScene);
				}
				_crashEffect.transform.position = _thisTransform.position;
				_crashEffect.Play();
				_crashEffect.audio.Play();
			}
		}
	}

	public virtual void FixedUpdate()
	{
		if (GUI1.guiTexture.enabled == false)
		{
			return;
		}
		if (animTime >= 0)
		{
			animTime += Time.deltaTime;
			// Alpha falls over three seconds: at animTime 1.5 it is 0.5; once below zero it is put
			// back to 1 and the texture hidden, ready for the next hit.
			float alpha = 1 - animTime / 3f;
			Color guiTexPerams = GUI1.guiTexture.color;
			guiTexPerams.a = alpha;
			GUI1.guiTexture.color = guiTexPerams;
			if (GUI1.guiTexture.color.a < 0)
			{
				alpha = 1f;
				guiTexPerams = GUI1.guiTexture.color;
				guiTexPerams.a = alpha;
				GUI1.guiTexture.color = guiTexPerams;
				GUI1.guiTexture.enabled = false;
			}
		}
	}

	public virtual IEnumerator turnOffSpin()
	{
		yield return new WaitForSeconds(1);
		spinning = false;
	}

	public virtual IEnumerator turnOffVertLeft()
	{
		yield return new WaitForSeconds(1);
		vertingLeft = false;
	}

	public virtual IEnumerator turnOffVertRight()
	{
		yield return new WaitForSeconds(1);
		vertingRight = false;
	}

	public float _highSpeed = 25f;

	public Vector3 _targetPos;

	public float _sideSpeed = 20f;

	public float _flySpeed = 1f;

	public TextMesh _speedText;

	public float _pickupRange = 1f;

	public float _hurt;

	public Transform[] _boost;

	internal float _boostTime;

	public int _streak = 1;

	public TextMesh _streakText;

	public float _streakPitch = 0.05f;

	public float _streakPitchMax = 1f;

	public float _streakBonus = 200f;

	public ParticleSystem _crashEffect;

	public ParticleSystem _splashEffect;

	public float _score;

	public TextMesh _scoreText;

	public int _level = 1;

	public int _scoreToLevel = 5000;

	public int _scoreIncrement = 2000;

	public float _levelUpSpeed = 1f;

	public Transform[] _levelUpEffects;

	public bool hasShield;

	public GameObject shieldObj;

	public int shieldRunning;

	public float shieldCount;

	public bool hasFlame;

	public GameObject myFlameObj;

	/// <summary>
	/// Counts shieldCount down from 10 to 1 a second apart, storing each value under "run time
	/// shield time", then after about ten seconds stores 0 and drops the shield.
	/// </summary>
	public virtual IEnumerator turnOffShield()
	{
		shieldRunning = 1;
		shieldObj.active = true;
		shieldCount = 10;
		PlayerPrefs.SetInt("run time shield time", (int)shieldCount);
		yield return new WaitForSeconds(1);
		shieldCount = 9;
		PlayerPrefs.SetInt("run time shield time", (int)shieldCount);
		yield return new WaitForSeconds(1);
		shieldCount = 8;
		PlayerPrefs.SetInt("run time shield time", (int)shieldCount);
		yield return new WaitForSeconds(1);
		shieldCount = 7;
		PlayerPrefs.SetInt("run time shield time", (int)shieldCount);
		yield return new WaitForSeconds(1);
		shieldCount = 6;
		PlayerPrefs.SetInt("run time shield time", (int)shieldCount);
		yield return new WaitForSeconds(1);
		shieldCount = 5;
		PlayerPrefs.SetInt("run time shield time", (int)shieldCount);
		yield return new WaitForSeconds(1);
		shieldCount = 4;
		PlayerPrefs.SetInt("run time shield time", (int)shieldCount);
		yield return new WaitForSeconds(1);
		shieldCount = 3;
		PlayerPrefs.SetInt("run time shield time", (int)shieldCount);
		yield return new WaitForSeconds(1);
		shieldCount = 2;
		PlayerPrefs.SetInt("run time shield time", (int)shieldCount);
		yield return new WaitForSeconds(1);
		shieldCount = 1;
		PlayerPrefs.SetInt("run time shield time", (int)shieldCount);
		yield return new WaitForSeconds(1);
		PlayerPrefs.SetInt("run time shield time", (int)shieldCount);
		shieldRunning = 0;
		shieldCount = 0;
		PlayerPrefs.SetInt("run time shield time", (int)shieldCount);
		shieldObj.active = false;
		hasShield = false;
	}

	public virtual IEnumerator turnOffFlame()
	{
		myFlameObj.active = true;
		yield return new WaitForSeconds(5);
		myFlameObj.active = false;
		hasFlame = false;
		Debug.Log("flame decativated");
	}
}
