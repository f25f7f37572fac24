// Stand-in for NGUI, the asset-store UI kit: only the widget fields the scripts set. NGUI's own
// part, delivering OnClick and OnPress(bool) to a touched widget, is SendMessage (see Host).
using UnityEngine;

public class UILabel : MonoBehaviour { public string text = ""; }
public class UIButton : MonoBehaviour { public Color defaultColor = Color.white; }
public class UITexture : MonoBehaviour { public Texture mainTexture; }
