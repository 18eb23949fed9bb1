using UnityEngine;

/// <summary>
/// An interface that allows the mana elements to be released if they've finished their lifetime animation.
/// Note, this is not exposed to any other class nor does the ManaElement hold a reference to this interface. Merely responsible for mana elements.
/// </summary>
public interface IManaParticleAnimator
{
    /// <summary>
    /// Returns an element whose lifetime animation has finished.
    /// </summary>
    void ReleaseManaElement(ManaElement element);
}
