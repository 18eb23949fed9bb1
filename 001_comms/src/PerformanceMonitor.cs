/*
 * Shows an on-screen overlay of frame rate and memory figures. Toggle creates or destroys the
 * single static instance. Start attaches an FPS recorder and subscribes to it, so each FPS update
 * captures every memory recorder. OnGUI draws the latest values when the device setting allows it.
 */
using System.Text;
using UnityEngine;
using Performance;

public class PerformanceMonitor : MonoBehaviour
{
  /// <summary>
  /// Holds the monitor created by Toggle, and is null while the monitor is off.
  /// </summary>
  private static PerformanceMonitor instance;

  private SwitchableFpsRecorder fpsRecorder;

  public MemoryRecorder[] memoryRecorders = new MemoryRecorder[]
  {
    new HeapUsedRecorder(),
    new TotalReservedRecorder(),
    new MonoHeapUsedRecorder(),
    new MonoHeapSizeRecorder()
  };

  public static bool Toggle()
  {
    if (instance)
    {
      // This destroys only the component, leaving its GameObject and the FPS recorder added to it.
      Destroy(instance);
      instance = null;
    }
    else
      instance = AppUtils.GetOrCreateStaticGameObject<PerformanceMonitor>("MemoryMonitor");
    // Unity's bool conversion returns true when the monitor was just created and false when it was
    // removed.
    return instance;
  }

  void Start()
  {
    // This reads the static instance rather than this component, so it relies on Toggle having
    // assigned it before Start runs.
    fpsRecorder = instance.gameObject.AddMissingComponent<SwitchableFpsRecorder>();
    fpsRecorder.OnFpsUpdated += HandleFpsUpdated;
  }

  void OnDestroy()
  {
    // Unsubscribing stops the recorder, which stays on the GameObject, from calling into a
    // destroyed monitor.
    if (fpsRecorder)
      fpsRecorder.OnFpsUpdated -= HandleFpsUpdated;
  }

  void HandleFpsUpdated(float fps)
  {
    // Memory figures refresh only when an FPS update arrives, not every frame.
    for(int i=0, l=memoryRecorders.Length; i<l; i++)
    {
      memoryRecorders[i].Capture();
    }
  }

  public void OnGUI()
  {
    if(DeviceSettings.ShowPerformance)
    {
      // The area covers the bottom fifth of the screen with a 10% margin on each side, so on
      // 1920x1080 it is x 192, y 864, 1536 by 216.
      GUILayout.BeginArea(
        new Rect(
          Screen.width * 0.1f,
          Screen.height * 0.8f,
          Screen.width * 0.8f,
          Screen.height * 0.2f)
        );

      var sb = new StringBuilder();
      sb.Append("FPS: " + fpsRecorder.Fps.ToString("F1"));
      for(int i=0, l=memoryRecorders.Length; i<l; i++)
      {
        var recorder = memoryRecorders[i];
        // Each recorder appends key:current(max) with one decimal, for example " key:12.3(15.0)".
        sb.Append(" " + recorder.ShortKey + ":" +  recorder.Current.ToString("F1") + "(" + recorder.Max.ToString("F1") + ")");
      }
      GUILayout.Label(sb.ToString());
      GUILayout.Label("Device class: " + LODUtils.ToString(WolfDevice.GeneralLOD));
      GUILayout.EndArea();
    }
  }
}
