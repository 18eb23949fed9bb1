    /*
     * Counts frames over windows of Period seconds of unscaled real time. At the end of each
     * window it publishes the average frame rate through Fps and OnFpsUpdated. Enabling the
     * component starts a fresh window.
     */
    using System;
using UnityEngine;

public class SwitchableFpsRecorder : MonoBehaviour
{
	public Action<float> OnFpsUpdated;

    public float Period = 1.0F;
    public float Fps { get; private set; }
 
    private float start; // Tracks when the measurement began.
    private int frames; // Tracks the number of frames captured.
    
	void Start () {
		Reset (); 
	}

	void OnEnable () {
		Reset ();
	}

	void OnDisable () {
	}

	void Reset () {
		start = Time.realtimeSinceStartup;
		frames = 0;
	}

    void Update () {
        // Record the time of this update
        var now = Time.realtimeSinceStartup;

        frames++; 

        // See if a measurement period has passed.
        if (now >= start + Period) {
            // Divides by the real elapsed time, not by Period, because the window closes on the
            // first frame past its end; for example, 62 frames over 1.02 s gives about 60.8.
            Fps = frames / (now - start);
            if(OnFpsUpdated != null)
			{
				OnFpsUpdated(Fps);
			}
            // Reset the counter to capture FPS for the next period of time.
            Reset();
        }
    }
}
