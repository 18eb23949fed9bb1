/// <summary>
/// The Session's current client context; null while the game is still loading.
/// </summary>
public class ClientContextManager
{
	public ClientContext Context { get; set; }
}
