/*
 * Mirrors this component's enable and disable events onto four object lists, turning each list on
 * or off as named.
 */
using UnityEngine;

public class EnableDisableProxy : MonoBehaviour {
  [SerializeField] private GameObject[] enableOnMyEnable;

  [SerializeField] private GameObject[] disableOnMyEnable;

  [SerializeField] private GameObject[] enableOnMyDisable;

  [SerializeField] private GameObject[] disableOnMyDisable;
  
  private void OnEnable()
  {
    GameObjectUtils.SetAllActive(true, this.enableOnMyEnable);
    GameObjectUtils.SetAllActive(false, this.disableOnMyEnable);
  }

  private void OnDisable()
  {
    // Unity also calls this on destroy or when a parent deactivates.
    GameObjectUtils.SetAllActive(true, this.enableOnMyDisable);
    GameObjectUtils.SetAllActive(false, this.disableOnMyDisable);
  }
}
