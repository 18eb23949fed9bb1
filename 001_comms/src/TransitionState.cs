/// <summary>
/// Where the loading-screen transition is: coming up, up, going away or gone.
/// </summary>
public enum TransitionState
{
	FadingIn,
	FadedIn,
	FadingOut,
	FadedOut
}
