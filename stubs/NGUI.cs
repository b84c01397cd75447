// Stand-in for the NGUI widgets the game's scripts use (UILabel, UISprite, UITexture, UIPlaySound,
// TweenScale): MonoBehaviours in the global namespace holding the values set on them.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
}

public class UILabel : UIWidget
{
	string mText = "";

	public string text
	{
		get { return mText; }
		set { mText = value ?? ""; }
	}
}

public class UISprite : UIWidget
{
	string mSpriteName = "";
	float mFillAmount = 1f;

	public string spriteName
	{
		get { return mSpriteName; }
		set { mSpriteName = value; }
	}

	public float fillAmount
	{
		get { return mFillAmount; }
		set { mFillAmount = Mathf.Clamp01(value); }
	}
}

public class UITexture : UIWidget
{
	Texture mTexture;

	public Texture mainTexture
	{
		get { return mTexture; }
		set { mTexture = value; }
	}
}

public class UIPlaySound : MonoBehaviour
{
}

// While enabled, pulses localScale between from and to (ping-pong over duration seconds).
// Left at from == to (as NGUI's default of one), it pulses from the current scale to 1.1 times it.
public class TweenScale : MonoBehaviour
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;
	public float duration = 1f;
	float mFactor;
	bool mInit;

	void Update()
	{
		if (!mInit)
		{
			mInit = true;
			if (from == to)
			{
				from = transform.localScale;
				to = from * 1.1f;
			}
		}
		float d = duration > 0f ? duration : 1f;
		mFactor += Time.deltaTime / d;
		if (mFactor >= 2f) mFactor -= 2f;
		float f = mFactor <= 1f ? mFactor : 2f - mFactor;
		transform.localScale = from + (to - from) * f;
	}
}
