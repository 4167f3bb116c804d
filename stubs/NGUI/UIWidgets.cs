// Stand-in for NGUI's drawn elements (UIRect, UIWidget, UISprite, UILabel, UIPanel): they hold their state, nothing is drawn.
using UnityEngine;

public class UIRect : MonoBehaviour
{
	float m_fAlpha = 1f;
	public virtual float alpha { get { return m_fAlpha; } set { m_fAlpha = value; } }
}

public class UIWidget : UIRect
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

	public Color color = Color.white;
	public Pivot pivot = Pivot.Center;
	public override float alpha { get { return color.a; } set { color.a = value; } }
}

public class UISprite : UIWidget
{
	public string spriteName;
}

public class UILabel : UIWidget
{
	public string text = "";
	public Font trueTypeFont;
	// Prepares the text renderer's measuring state; there is no renderer here.
	public void UpdateNGUIText() { }
}

public class UIPanel : UIRect
{
	public bool widgetsAreStatic;
	// Rebuilds the draw calls; there is nothing drawn here.
	public void Refresh() { }
}
