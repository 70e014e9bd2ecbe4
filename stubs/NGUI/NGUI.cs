// Stand-in for NGUI 2.x (Tasharen's UI plug-in): a small working replacement written from the game's
// calls. Labels hold text, sprites hold sprite names and fill amounts, NGUITools.SetActive sets active
// state, and tweens run over frames to their end value, then fire onFinished and the eventReceiver.
// Nothing is drawn.
using UnityEngine;

public abstract class UIWidget : MonoBehaviour
{
	public Color color { get; set; } = new Color(1, 1, 1);

	/// <summary>
	/// Empty in this stub; in NGUI this method sizes the widget to the pixel size of its sprite or
	/// texture.
	/// </summary>
	public virtual void MakePixelPerfect() { }
}

public class UISprite : UIWidget
{
	public UIAtlas atlas { get; set; }
	public string spriteName { get; set; } = "";
}

public class UIFilledSprite : UISprite
{
	public float fillAmount { get; set; } = 1f;
}

public class UILabel : UIWidget
{
	public bool supportEncoding { get; set; } = true;
	public int lineWidth { get; set; }
	public int maxLineCount { get; set; }
	public string text { get; set; } = "";
}

public class UITexture : UIWidget
{
	public Material material { get; set; }
	public Texture mainTexture { get; set; }
}

public class UIPanel : MonoBehaviour { }

public class UICamera : MonoBehaviour
{
	/// <summary>Receives the taps that hit no widget (the host's tap).</summary>
	public static GameObject fallThrough;
	public LayerMask eventReceiverMask;
}

public class UIAtlas : MonoBehaviour { }

public class UIImageButton : MonoBehaviour { }

public class UISpriteAnimation : MonoBehaviour
{
	public string namePrefix { get; set; }
}

public class UISlider : MonoBehaviour
{
	public float sliderValue { get; set; }
}

public class UIGrid : MonoBehaviour { }

public class UIDraggableCamera : MonoBehaviour { }

public class UIAnchor : MonoBehaviour
{
	public Vector2 relativeOffset;
}

public class UIButtonScale : MonoBehaviour { }

/// <summary>Springs an object to a position; here it arrives at once.</summary>
public class SpringPosition : MonoBehaviour
{
	public bool ignoreTimeScale;
	public bool worldSpace;

	public static SpringPosition Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPosition sp = go.GetComponent<SpringPosition>() ?? go.AddComponent<SpringPosition>();
		go.transform.localPosition = pos;
		return sp;
	}
}

public static class NGUITools
{
	/// <summary>
	/// Unlike NGUI's AddChild, this stub does not copy the parent's layer onto the new child.
	/// </summary>
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = Object.Instantiate(prefab);
		go.transform.parent = parent.transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		return go;
	}

	public static void SetActive(GameObject go, bool state) { if (go != null) go.SetActive(state); }

	public static void SetActiveSelf(GameObject go, bool state) { if (go != null) go.SetActive(state); }
}

/// <summary>A tween: while enabled it moves from its start to its end value over duration seconds.</summary>
public abstract class UITweener : MonoBehaviour
{
	public enum Method { Linear, EaseIn, EaseOut, EaseInOut, BounceIn, BounceOut }
	public enum Style { Once, Loop, PingPong }
	public delegate void OnFinished(UITweener tween);

	/// <summary>
	/// The stub samples the factor linearly whatever method is set; NGUI applies the easing or
	/// bounce curve.
	/// </summary>
	public Method method = Method.Linear;
	public Style style = Style.Once;
	public float duration = 1f;
	public GameObject eventReceiver;
	public string callWhenFinished;
	public OnFinished onFinished;

	float factor;
	bool forward = true;

	public void Play(bool forward)
	{
		this.forward = forward;
		enabled = true;
	}

	public void Reset()
	{
		factor = forward ? 0f : 1f;
		Sample(factor);
	}

	void Update()
	{
		float step = duration > 0f ? Time.deltaTime / duration : 1f;
		factor += forward ? step : -step;
		if (style != Style.Once)
		{
			if (factor > 1f || factor < 0f)
			{
				if (style == Style.PingPong) forward = !forward;
				factor = style == Style.Loop ? factor - Mathf.Ceil(factor - 1f) : System.Math.Clamp(factor, 0f, 1f);
			}
			Sample(factor);
			return;
		}
		bool finished = forward ? factor >= 1f : factor <= 0f;
		factor = System.Math.Clamp(factor, 0f, 1f);
		Sample(factor);
		if (!finished) return;
		enabled = false;
		onFinished?.Invoke(this);
		if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished)) eventReceiver.SendMessage(callWhenFinished, this);
	}

	protected abstract void Sample(float f);
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;

	protected override void Sample(float f) { transform.localPosition = from * (1f - f) + to * f; }
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one, to = Vector3.one;

	protected override void Sample(float f) { transform.localScale = from * (1f - f) + to * f; }
}

public class TweenRotation : UITweener
{
	public Vector3 from, to;

	protected override void Sample(float f) { transform.localRotation = Quaternion.Euler(from * (1f - f) + to * f); }
}

public class TweenAlpha : UITweener
{
	public float from = 1f, to = 1f;
	public float alpha;

	/// <summary>
	/// Here alpha is only kept in this field; NGUI applies it to the widget or panel the tween sits
	/// on.
	/// </summary>
	protected override void Sample(float f) { alpha = from + (to - from) * f; }
}

public class TweenAnchor : MonoBehaviour { }
