// Stand-in for NGUI's UIWidget (the UI library the game draws with; no registry serves it): a
// widget's size in pixels; nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public int height;
}
