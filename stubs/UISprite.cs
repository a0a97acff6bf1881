// Stand-in for NGUI's UISprite: only the fill, held between 0 and 1 as the widget holds it, so ten
// steps of 0.1f end on exactly 1. Nothing is drawn.
using System;
using UnityEngine;

public class UISprite : MonoBehaviour
{
	float mFillAmount;

	public float fillAmount
	{
		get { return mFillAmount; }
		set { mFillAmount = Math.Clamp(value, 0f, 1f); }
	}
}
