public interface IPresentationView<PM> where PM : IPresentation
{
    /// <summary>
    /// Do not load external assets in this method!
    /// Those can be accomplished at the -on click prompt- time, so we can save
    /// some memory.
    /// </summary>
    void Setup(PM presentationModel);
}
