// Stand-in for NGUI's widgets (UIWidget, UILabel, UISprite, UISlider) and UICamera's touch state.
// Plain replacement: nothing is drawn; enabled is a widget's visibility.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public Vector3 worldCenter { get { return transform.position; } }
}

public class UILabel : UIWidget
{
	public string text;
}

public class UISprite : UIWidget
{
	public string spriteName;
	public float fillAmount = 1;
}

public class UISlider : MonoBehaviour
{
	float sliderValue = 1;
	public float value
	{
		get { return sliderValue; }
		set { sliderValue = Mathf.Clamp(value, 0, 1); }
	}
}

public class UICamera : MonoBehaviour
{
	public class MouseOrTouch
	{
		public Vector2 delta;
	}

	public static Vector2 lastTouchPosition;
	public static MouseOrTouch currentTouch = new MouseOrTouch();
}
