// Stand-in for the NGUI widgets: not the real package, nothing is drawn. Each widget keeps the
// values the game sets, so the host can show them.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text = "";
}

public class UISprite : MonoBehaviour
{
    public string spriteName = "";
    public Color color = Color.white;
}

public class UIButton : MonoBehaviour
{
    public string normalSprite = "";
    public bool isEnabled = true;
}

public class UISlider : MonoBehaviour
{
    public float value;
}
