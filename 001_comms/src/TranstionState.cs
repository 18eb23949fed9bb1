/// <summary>
/// Where the loading-screen transition is: coming up, up, going away or gone.
/// </summary>
public enum TranstionState
{
	FadingIn,
	FadedIn,
	FadingOut,
	FadedOut
}
