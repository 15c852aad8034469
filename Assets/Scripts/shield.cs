/*
 * Controls a scoring shield. Start places it at a random spot near the bottom of the player's
 * vertical range, hidden at zero scale. Each frame, Update moves it toward the player along
 * negative z at the player's fly speed and grows it to full size within _openRange. The first time
 * it comes within the player's pickup range, it writes score, streak, level, speed, shield flag
 * and streak-text scale straight into the player's Player component. It then swaps its "pink"
 * child for "blue" and plays its sound.
 */
using System;
using UnityEngine;

[Serializable]
public class shield : MonoBehaviour
{
    private Transform _thisTransform;
    private Transform _player;
    /// <summary>
    /// Latches after the first pickup, so a shield scores only once even though it stays in range
    /// for many frames.
    /// </summary>
    private bool _passed;
    public float _openRange;
    private bool _opened;
    public float _minRotation;
    public float _maxRotation;
    public float _offsetX;
    public float _offsetY;
    public float _speedUp;
    public float _scoreValue;
    
    public shield() : base()
    {
        this._openRange = 10F;
        this._speedUp = 5F;
        this._scoreValue = 100F;
    }
    
    public virtual void Start()
    {
        this._thisTransform = this.transform;
        this._player = GameObject.FindGameObjectWithTag("Player").transform;
        this.transform.Find("blue").gameObject.SetActive(false);
        // Zero scale hides the shield until Update grows it inside _openRange.
        this._thisTransform.localScale = Vector3.zero;
        // The base height is the bottom of the mouse controls' vertical limit. The last line then
        // lifts it by up to _offsetY, so y lies in [-limit, -limit + _offsetY].
        float tempY = this._player.GetComponent<ControlsMouse>()._limitVertical * -1F;
        this._thisTransform.position = new Vector3(this._thisTransform.position.x, tempY, this._thisTransform.position.z);
        // The random yaw lies between _minRotation and _maxRotation, and the x position is
        // jittered by up to ±_offsetX.
        float tempRot = UnityEngine.Random.Range(this._minRotation, this._maxRotation);
        this._thisTransform.localEulerAngles = new Vector3(this._thisTransform.localEulerAngles.x, tempRot, this._thisTransform.localEulerAngles.z);
        float tempX = this._thisTransform.position.x + UnityEngine.Random.Range(-this._offsetX, this._offsetX);
        this._thisTransform.position = new Vector3(tempX, this._thisTransform.position.y, this._thisTransform.position.z);
        tempY = this._thisTransform.position.y + UnityEngine.Random.Range(0F, this._offsetY);
        this._thisTransform.position = new Vector3(this._thisTransform.position.x, tempY, this._thisTransform.position.z);
    }
    
    public virtual void Update()
    {
        // The shield moves while the player stays put, and it moves _flySpeed units per second
        // toward negative z.
        float tempZ = this._thisTransform.position.z - this._player.GetComponent<Player>()._flySpeed * UnityEngine.Time.deltaTime;
        this._thisTransform.position = new Vector3(this._thisTransform.position.x, this._thisTransform.position.y, tempZ);
        if (Vector3.Distance(this._thisTransform.position, this._player.position) < this._openRange)
        {
            // Lerp by deltaTime*5 approaches unit scale without overshoot. At 60 fps, each frame
            // closes about 8% of the remaining gap.
            this._thisTransform.localScale = Vector3.Lerp(this._thisTransform.localScale, new Vector3(1F, 1F, 1F), UnityEngine.Time.deltaTime * 5F);
        }
        if (Vector3.Distance(this._thisTransform.position, this._player.position) < this._player.GetComponent<Player>()._pickupRange && !this._passed)
        {
            this._passed = true;
            // Points are scaled by the streak before it is incremented. For example, with
            // _scoreValue 100 and streak 3, the pickup adds 300 and the streak becomes 4.
            this._player.GetComponent<Player>()._score = this._player.GetComponent<Player>()._score + this._scoreValue * this._player.GetComponent<Player>()._streak;
            this._player.GetComponent<Player>()._scoreText.text = this._player.GetComponent<Player>()._score.ToString();
            this._player.GetComponent<Player>()._streak = this._player.GetComponent<Player>()._streak + 1;
            if (this._player.GetComponent<Player>()._streak > 10)
            {
                // The streak-text scale grows linearly. Streak 11 gives 0.09+0.11 = 0.2 on x and
                // y.
                float tempStreak = 0.09F + this._player.GetComponent<Player>()._streak * 0.01F;
                this._player.GetComponent<Player>()._streakText.transform.localScale = new Vector3(this._player.GetComponent<Player>()._streakText.transform.localScale.x, tempStreak, this._player.GetComponent<Player>()._streakText.transform.localScale.z);
                this._player.GetComponent<Player>()._streakText.transform.localScale = new Vector3(tempStreak, this._player.GetComponent<Player>()._streakText.transform.localScale.y, this._player.GetComponent<Player>()._streakText.transform.localScale.z);
            }
            // Caps the x and y scale at 0.4, which the formula reaches at streak 31.
            if (this._player.GetComponent<Player>()._streakText.transform.localScale.x > 0.4F)
            {
                float tempStreak = 0.4F;
                this._player.GetComponent<Player>()._streakText.transform.localScale = new Vector3(this._player.GetComponent<Player>()._streakText.transform.localScale.x, tempStreak, this._player.GetComponent<Player>()._streakText.transform.localScale.z);
                this._player.GetComponent<Player>()._streakText.transform.localScale = new Vector3(tempStreak, this._player.GetComponent<Player>()._streakText.transform.localScale.y, this._player.GetComponent<Player>()._streakText.transform.localScale.z);
            }
            if (this._player.GetComponent<Player>()._score > this._player.GetComponent<Player>()._scoreToLevel)
            {
                // The threshold rises by the increment times the current level before the level
                // increments. For example, with threshold 5000, increment 2000 and level 1, the
                // threshold becomes 7000 and the level becomes 2. Only one level is gained per
                // pickup, even if the score passes several thresholds.
                this._player.GetComponent<Player>()._scoreToLevel = this._player.GetComponent<Player>()._scoreToLevel + this._player.GetComponent<Player>()._scoreIncrement * this._player.GetComponent<Player>()._level;
                this._player.GetComponent<Player>()._level = this._player.GetComponent<Player>()._level + 1;
                this._player.GetComponent<Player>()._flySpeed = this._player.GetComponent<Player>()._flySpeed + this._player.GetComponent<Player>()._levelUpSpeed;
                this._player.GetComponent<Player>().hasShield = true;
                Debug.Log("shield var found");
                foreach (Transform effect in this._player.GetComponent<Player>()._levelUpEffects)
                {
                    UnityEngine.Object.Instantiate(effect);
                }
            }
            this.transform.Find("pink").gameObject.SetActive(false);
            this.transform.Find("blue").gameObject.SetActive(true);
            // The pitch is clamped between this source's current pitch and _streakPitchMax, so
            // within that cap it cannot drop below its present value.
            this.audio.pitch = Mathf.Clamp(this._player.GetComponent<Player>()._streak * this._player.GetComponent<Player>()._streakPitch, this.audio.pitch, this._player.GetComponent<Player>()._streakPitchMax);
            this.audio.Play();
        }
    }
    
    public virtual void Main()
    {
    }
}
