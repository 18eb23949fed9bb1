/*
 * Creates one child camera for dialog prompts and switches between it and the world view camera,
 * enabling the world camera whenever the dialog camera is off. ApplyCamera reads the sequence's
 * current DialogCameraAction and picks a config: either the action's own config, or a random one
 * among configs carrying its tag. Each candidate is filtered by defender faction, device quality
 * level and canvas type. The chosen config's position, rotation and field of view are written to
 * the camera, while a null pick turns the camera off. The id of the applied config is kept so the
 * same config is not picked again until the camera goes off.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.config;

/// <summary>
/// Manages the single Camera used to view the game during Dialog Prompts (specifically the Landmarks camera).
/// </summary>
public class DialoguePromptCameraManager : MonoBehaviour 
{
	/// <summary>
	/// Null until Setup runs; while null, ApplyCameraForConfig and SetCameraEnabled do nothing.
	/// </summary>
	private Camera dialogCamera;
	/// <summary>
	/// Id of the config now shown; CanUseCameraConfig rejects it, and applying a null config clears
	/// it.
	/// </summary>
	private string currentCameraConfigId;
	/// <summary>
	/// Keeps repeated Setup calls, from Awake and from callers, from creating a second camera.
	/// </summary>
	private bool hasSetup;


	private void Awake()
	{
		Setup();
	}


	public Camera DialogCamera
	{
		get
		{
			return dialogCamera;
		}
	}

	/// <summary>
	/// Prepare the Camera for the first time.
	/// </summary>
	public void Setup()
	{
		if(!hasSetup)
		{
			hasSetup = true;
			GameObject cameraObject = new GameObject("Dialogue Camera");
			cameraObject.transform.SetParent(transform, true);
			dialogCamera = cameraObject.AddComponent<Camera>();
			// Depth 1 draws this camera after cameras with a lower depth.
			dialogCamera.depth = 1.0f;
            // Starting disabled also re-enables the world view camera when it exists.
            SetCameraEnabled(false);
		}		
	}

    private void SetCameraEnabled(bool enabled)
    {
        if (dialogCamera != null)
        {
            dialogCamera.enabled = enabled;
            
            if (WorldView.Current != null && 
                WorldView.Current.Camera != null && 
                WorldView.Current.Camera.theCamera != null)
            {
                // The world camera always gets the opposite state, so the two are not shown
                // together.
                WorldView.Current.Camera.theCamera.enabled = !enabled;
            }
        }
    }

	/// <summary>
	/// Runtime method for testing. Not normally used by the game.
	/// </summary>
	public void SetCameraConfig(DialogCameraConfig cameraConfig)
	{		
		// Skips every filter; a null config turns the dialog camera off.
		ApplyCameraForConfig(dialogCamera, cameraConfig);
	}

	/// <summary>
	/// Immediately sets position, rotation etc on the relevant camera(s).
	/// If seq is not null, triggers Next() on the sequence.
	/// </summary>
	public void ApplyCamera(ActionSequence seq)
	{				
		// A null sequence or a current action of another type leaves everything untouched and does
		// not advance the sequence.
		DialogCameraAction action = seq != null ? seq.Current as DialogCameraAction : null;
		if(action != null)
		{						
			// May be null, which turns the dialog camera off in ApplyCameraForConfig.
			DialogCameraConfig cameraConfig = FindSuitableCamera(action);
			ApplyCameraForConfig(dialogCamera, cameraConfig);
			if (seq != null)
			{
				seq.Next();
			}
		}
	}

	/// <summary>
	/// Returns null when no canvas is visible. A direct cameraToMatch wins over tagToMatch, and if
	/// it fails CanUseCameraConfig the result is null with no fallback to the tag.
	/// </summary>
	private DialogCameraConfig FindSuitableCamera(DialogCameraAction dialogCameraAction)
	{
		DialogCameraConfig cameraConfig = null;
		if(IsCanvasVisible())
		{		
			if(dialogCameraAction != null)
			{
				if (dialogCameraAction.cameraToMatch != null)
				{
					string factionId = GetCurrentCanvasFactionId();
					int qualityLevel = WolfDevice.QualityLevel;
					DialogCameraCanvasType? canvasType = GetCurrentCanvasType();

					if (CanUseCameraConfig(dialogCameraAction.cameraToMatch, qualityLevel, factionId, canvasType))
					{
						cameraConfig = dialogCameraAction.cameraToMatch;
					}
				}
				else if (!String.IsNullOrEmpty(dialogCameraAction.tagToMatch))
				{					
					List<DialogCameraConfig> cameraConfigs = FindCameraConfigsForTag(dialogCameraAction.tagToMatch);					
					if(cameraConfigs != null && cameraConfigs.Count > 0)
					{
						// The integer max is exclusive, so with 3 matches the index is 0, 1 or 2.
						cameraConfig = cameraConfigs[UnityEngine.Random.Range(0, cameraConfigs.Count)];

						StringBuilder logBuilder = new StringBuilder();
						logBuilder.AppendLine("Available cameraConfigs:");
						foreach(DialogCameraConfig cfg in cameraConfigs)
						{
							logBuilder.AppendLine("  " + cfg.id);
						}
						logBuilder.AppendLine("Picked: " + cameraConfig.id);
						Logger.InfoCh("prompts", logBuilder.ToString());
					}
				}				
			}
		}

		return cameraConfig;
	}
			
	/// <summary>
	/// An empty result makes CanUseCameraConfig skip the faction check.
	/// </summary>
	private string GetCurrentCanvasFactionId()
	{
		if(TileWorld.Primary != null && TileWorld.Primary.Setup != null && TileWorld.Primary.Setup.Defender != null && TileWorld.Primary.Setup.Defender.Faction != null && TileWorld.Primary.Setup.Defender.Faction.Faction != null)
		{
			return TileWorld.Primary.Setup.Defender.Faction.Faction.id;
		}
		return string.Empty;
	}

	private DialogCameraCanvasType? GetCurrentCanvasType()
	{
		if(TileWorld.Primary != null && TileWorld.Primary.Setup != null)
		{	
			// A homeworld or peaceful setup is Canvas and any other setup is Battle. With
			// no setup the result is null, which skips the canvas type filter.
			if(TileWorld.Primary.Setup.IsUserHomeworld || TileWorld.Primary.Setup.IsPeaceful)
			{
				return DialogCameraCanvasType.Canvas;
			}
			else
			{
				return DialogCameraCanvasType.Battle;
			}
		}

		return null;
	}

	/// <summary>
	/// True in MyCanvasContext or InBattleContext, and also while the context is still null. False
	/// without TileWorld.Primary or a session.
	/// </summary>
	private bool IsCanvasVisible()
	{
		if(TileWorld.Primary != null && Session.Exists && Session.Instance.Context != null)
		{
			ClientContext context = Session.Instance.Context.Context;
			
			// test for null here because it is not set during initial loading
			if(context != null)
			{
				if(context is MyCanvasContext || context is InBattleContext)
				{
					return true;
				}
			}
			else
			{
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// A requirement array that is null or empty means no restriction. For example,
	/// requiredGraphicsQuality {1, 2} at quality level 3 is rejected.
	/// </summary>
	private bool CanUseCameraConfig(DialogCameraConfig cameraConfig, int currentQualityLevel, string currentCanvasFactionId, DialogCameraCanvasType? currentCanvasType)
	{
		if(cameraConfig == null)
		{
			return false;
		}

		// Rejecting the shown config means re-requesting it directly yields null and turns the
		// camera off.
		if(!string.IsNullOrEmpty(currentCameraConfigId) && cameraConfig.id == currentCameraConfigId)
		{
			return false;
		}
							
		if(!string.IsNullOrEmpty(currentCanvasFactionId) && cameraConfig.requiredFactions_id != null &&
			cameraConfig.requiredFactions_id.Length > 0 && !ArrayUtils.Contains(cameraConfig.requiredFactions_id, currentCanvasFactionId))
		{
			return false;
		}
		
		if(cameraConfig.requiredGraphicsQuality != null && cameraConfig.requiredGraphicsQuality.Length > 0 && !ArrayUtils.Contains(cameraConfig.requiredGraphicsQuality, currentQualityLevel))
		{
			return false;
		}

        // An unknown canvas type skips this check.
        if(currentCanvasType != null && cameraConfig.requiredCanvasTypes != null && cameraConfig.requiredCanvasTypes.Length > 0 && !ArrayUtils.Contains(cameraConfig.requiredCanvasTypes, currentCanvasType.Value))
		{
			return false;
		}
		
		return true;
	}

	/// <summary>
	/// Never returns null, only a possibly empty list. "*" matches every config with at least one
	/// tag, and untagged configs never match.
	/// </summary>
	private List<DialogCameraConfig> FindCameraConfigsForTag(string tag)
	{
		string currentFactionId = GetCurrentCanvasFactionId();
		int currentQuality = WolfDevice.QualityLevel;
		DialogCameraCanvasType? currentCanvasType = GetCurrentCanvasType();
		
		List<DialogCameraConfig> cameraConfigs = new List<DialogCameraConfig>();

		if(Config.Shared.dialogCameraConfig != null && !String.IsNullOrEmpty(tag))
		{
			bool tagIsAny = tag == "*";

			for(int i = 0; i < Config.Shared.dialogCameraConfig.Length; i++)
			{
				DialogCameraConfig dialogCameraConfig = Config.Shared.dialogCameraConfig[i];
				if(dialogCameraConfig != null && dialogCameraConfig.tags != null && dialogCameraConfig.tags.Length > 0)
				{
					if(tagIsAny || ArrayUtils.Contains(Config.Shared.dialogCameraConfig[i].tags, tag))
					{
						if(CanUseCameraConfig(dialogCameraConfig, currentQuality, currentFactionId, currentCanvasType))
						{
							cameraConfigs.Add(Config.Shared.dialogCameraConfig[i]);
						}
					}
				}
			}
		}
		

		return cameraConfigs;
	}

	private void ApplyCameraForConfig(Camera cam, DialogCameraConfig cameraConfig)
	{
		if(cam == null)
		{
			return;
		}
			
		// Toggling both cameras happens before the transform is set, and it also covers the null
		// case.
		SetCameraEnabled(cameraConfig != null);

		if (cameraConfig != null)
		{						
			cam.transform.position = new Vector3(cameraConfig.worldPositionX, cameraConfig.worldPositionY, cameraConfig.worldPositionZ);
			// Rotation is written as Euler angles in degrees.
			cam.transform.eulerAngles = new Vector3(cameraConfig.worldRotationX, cameraConfig.worldRotationY, cameraConfig.worldRotationZ);	
			cam.fieldOfView = cameraConfig.fov;

			currentCameraConfigId = cameraConfig.id;
		}
		else
		{
			// getting a null camera config means that the camera is currently off, so reset the value
			// so allow this camera config to be used again
			currentCameraConfigId = null;
		}
	}

    /// <summary>
    /// Null before Setup has created the camera.
    /// </summary>
    public Vector3? GetCameraPosition()
    {
        if(dialogCamera != null)
        {
            return dialogCamera.transform.position;
        }

        return null;
    }

    public Vector3? GetCameraRotation()
    {
        if(dialogCamera != null)
        {
            return dialogCamera.transform.eulerAngles;
        }

        return null;
    }
}
