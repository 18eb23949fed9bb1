using System;
using UnityEngine;

/// <summary>
/// A button of the battle's deploy bar; a click is handed to OnClick.
/// </summary>
public class BattleDeployButton : MonoBehaviour
{
	public Action<BattleDeployButton> OnClick;
}
