// Stand-in for NGUI, the UI plug-in: UILabel (its text) and UIScrollBar, as the scripts use them.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

/// <summary>
/// NGUI's UIScrollBar has a value; this one has no members.
/// </summary>
public class UIScrollBar : MonoBehaviour { }
