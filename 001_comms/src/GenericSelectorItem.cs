using System;
//This serves as a generic interface that all of our non button components in the genericSelector dialog will implement,
//so when deciding what to return as currentComponent in the GenericSelectorDialog Populate method, we don't have to worry about
//the specific componend type that will be returned
public interface GenericSelectorItem<R>
{
    /// <summary>
    /// Called with both the data item and the action to run on click.
    /// </summary>
    void Populate(R item, Action onClick);
    R GetItem();
}
