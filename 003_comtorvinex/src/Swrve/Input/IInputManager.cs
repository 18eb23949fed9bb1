using UnityEngine;

namespace Swrve.Input
{
	/**
	 * Helper for input, so we can control input from one place
	 */
	public interface IInputManager
	{
		/// <summary>
		/// Mouse queries go through this interface so that input can be controlled from one place.
		/// </summary>
		bool GetMouseButtonUp(int buttonId);
		bool GetMouseButtonDown(int buttonId);
		Vector3 GetMousePosition();
	}
}
