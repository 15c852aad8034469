/*
 * Component holding only a public TotalGold count, with no behaviour.
 */
using System;
using UnityEngine;

[Serializable]
public class Score : MonoBehaviour
{
	public int TotalGold;
}
