// Stands in for NGUI's widgets: UIRect, UIWidget, UIBasicSprite, UILabel, UISprite, UIAtlas, UISpriteData
// (state only, nothing is drawn).
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
}

public class UIWidget : UIRect
{
	Color mColor = Color.white;
	int mWidth = 100;
	int mHeight = 100;

	public Color color { get { return mColor; } set { mColor = value; } }
	public float alpha { get { return mColor.a; } set { mColor.a = value; } }
	public int width { get { return mWidth; } set { mWidth = value; } }
	public int height { get { return mHeight; } set { mHeight = value; } }
	public virtual Vector2 localSize { get { return new Vector2(mWidth, mHeight); } }
}

public class UILabel : UIWidget
{
	string mText = "";

	public string text { get { return mText; } set { mText = value ?? ""; } }
}

public abstract class UIBasicSprite : UIWidget
{
}

public class UISprite : UIBasicSprite
{
	UIAtlas mAtlas;
	string mSpriteName;

	// An unset atlas falls back to a blank UIAtlas on the sprite's own object.
	public UIAtlas atlas
	{
		get {
			if (mAtlas == null) {
				mAtlas = GetComponent<UIAtlas>();
				if (mAtlas == null) mAtlas = gameObject.AddComponent<UIAtlas>();
			}
			return mAtlas;
		}
		set { mAtlas = value; }
	}
	public string spriteName { get { return mSpriteName; } set { mSpriteName = value; } }
}

public class UIAtlas : MonoBehaviour
{
	// Every name gives a blank sprite of one fixed size.
	public UISpriteData GetSprite(string name) { return new UISpriteData(); }
}

public class UISpriteData
{
	public int width = 100;
	public int height = 100;
}
