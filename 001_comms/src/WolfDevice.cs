/// <summary>
/// The device as the game sorts it. This machine counts as a high-end device, its quality level
/// that of its detail level.
/// </summary>
public static class WolfDevice
{
	public static string Model
	{
		get { return UnityEngine.SystemInfo.deviceModel; }
	}

	public static ELODLevel GeneralLOD
	{
		get { return ELODLevel.High; }
	}

	public static int QualityLevel
	{
		get { return (int)GeneralLOD; }
	}
}
