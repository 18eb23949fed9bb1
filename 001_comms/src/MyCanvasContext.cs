/// <summary>
/// The player is on their own canvas (base).
/// </summary>
public class MyCanvasContext : ClientContext
{
}
