// Stand-in for NGUI's UIWidget, the base of its drawn widgets: its size. Nothing is drawn. Not NGUI.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public int height { get; set; }
}
