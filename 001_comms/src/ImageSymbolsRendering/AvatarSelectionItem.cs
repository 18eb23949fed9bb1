using System;
using UnityEngine;

namespace ImageSymbolsRendering
{
	/// <summary>
	/// An avatar in the avatar picker: the avatar shown, whether it is the selected one, and the
	/// handler its click runs.
	/// </summary>
	public class AvatarSelectionItem : MonoBehaviour, GenericSelectorItem<AvatarItem>
	{
		private Action onClick;

		public AvatarItem Avatar { get; private set; }

		public bool IsSelected { get; set; }

		public void Populate(AvatarItem item, Action onClick)
		{
			Avatar = item;
			this.onClick = onClick;
		}

		public AvatarItem GetItem()
		{
			return Avatar;
		}

		/// <summary>
		/// The UI's click message (touches are the engine's part, absent here: a test sends it).
		/// </summary>
		public void OnClick()
		{
			if (onClick != null)
			{
				onClick();
			}
		}
	}
}
