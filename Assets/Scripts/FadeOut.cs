/*
 * Each frame, lowers the alpha of the first GUITexture, GUIText or TextMesh found on the object,
 * checked in that order, so only one of them fades.
 */
using System;
using UnityEngine;

[Serializable]
public class FadeOut : MonoBehaviour
{
	public double _fadeoutSpeed;

	public FadeOut()
	{
		this._fadeoutSpeed = 10;
	}

	public virtual void Update()
	{
		if (this.GetComponent<GUITexture>())
		{
			// Alpha drops by _fadeoutSpeed per second. At the default of 10 and 60 frames per
			// second it falls about 0.17 per frame, going from 1 to 0 in a tenth of a second, and
			// it keeps falling below zero.
			double alpha = this.GetComponent<GUITexture>().guiTexture.color.a - this._fadeoutSpeed * Time.deltaTime;
			Color color = this.GetComponent<GUITexture>().guiTexture.color;
			color.a = (float)alpha;
			this.GetComponent<GUITexture>().guiTexture.color = color;
		}
		else if (this.GetComponent<GUIText>())
		{
			double alpha = this.GetComponent<GUIText>().guiText.material.color.a - this._fadeoutSpeed * Time.deltaTime;
			Color color = this.GetComponent<GUIText>().guiText.material.color;
			color.a = (float)alpha;
			this.GetComponent<GUIText>().guiText.material.color = color;
		}
		else if (this.GetComponent<TextMesh>())
		{
			double alpha = this.GetComponent<TextMesh>().renderer.material.color.a - this._fadeoutSpeed * Time.deltaTime;
			Color color = this.GetComponent<TextMesh>().renderer.material.color;
			color.a = (float)alpha;
			this.GetComponent<TextMesh>().renderer.material.color = color;
		}
	}
}
