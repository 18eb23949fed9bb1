/*
 * Hides the listed objects on enable and reveals them once Transition reaches FadedOut; if it is
 * already FadingOut, they show at once.
 */
using UnityEngine;

public class EnableAfterTransition : MonoBehaviour {
  [SerializeField] private GameObject[] objects;

  private bool transitionCheck;

  private void OnEnable()
  {
    if(Transition.State != TransitionState.FadingOut) {
      transitionCheck = true;
    }else {
      transitionCheck = false;
    }
    GameObjectUtils.SetAllActive(!transitionCheck, objects);
  }

  private void Update()
  {
    // Clearing the flag makes the reveal happen only once per enable.
    if(transitionCheck && Transition.State == TransitionState.FadedOut) {
      transitionCheck = false;
      GameObjectUtils.SetAllActive(true, objects);
    }
  }
}
