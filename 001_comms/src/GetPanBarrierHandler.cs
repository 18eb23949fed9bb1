/// <summary>
/// Callback given a default pan limit that returns the limit to use.
/// </summary>
public delegate float GetPanBarrierHandler(float defaultLimit);
