/// <summary>
/// Highlight styles for an action: none, a down arrow or a rotating arrow.
/// </summary>
public enum ActionHighlightType
{
    Disabled,
    DownArrow,
    RotatingArrow
}
