/// <summary>
/// Generic visitor whose Visit receives items of type T.
/// </summary>
public interface IGetBundlesVisitor<T> {

    void Visit(T item);

}
