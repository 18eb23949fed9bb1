/// <summary>
/// A resource that a loadable object needs before it can finish loading.
/// </summary>
public class ResourceHandle
{
}
