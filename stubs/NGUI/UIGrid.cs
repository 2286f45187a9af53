// Stands in for NGUI's UIGrid and UIScrollView (nothing is laid out or scrolled).
public class UIGrid : UIWidgetContainer
{
}

public class UIScrollView : UnityEngine.MonoBehaviour
{
	public void ResetPosition() { }
}
