/*
 * Describes a troop story entry: a seen-switch id, requirement ids resolved as a list, a nested
 * dialog script and a faction flag. The lookup getters resolve ids through GameConfig. ReadKey and
 * Write use keys 1 to 5 and 100.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
	public class TroopStoryElement : RakshaItem
	{
		public TroopStoryElement()
		{
		}

		public TroopStoryElement(RakshaRoot root) : base(root)
		{
		}

		/// <summary>
		/// Calls GetPlayerSwitchById only when _IsPropertyDirty reports true for the cached switch
		/// and storySeenSwitch_id.
		/// </summary>
		[JsonIgnore]
		public PlayerSwitch storySeenSwitch
		{
			get
			{
				if ( _IsPropertyDirty(_storySeenSwitch, storySeenSwitch_id) )
				{
					_storySeenSwitch = GetDb<GameConfig>().GetPlayerSwitchById(storySeenSwitch_id);
				}
				return _storySeenSwitch;
			}
		}
		private PlayerSwitch _storySeenSwitch = null;
		public string id = string.Empty;
		[DefaultValue("")]
		public string storySeenSwitch_id = string.Empty;
		/// <summary>
		/// The requirement list is cached once non-null, with no dirty check, so later changes to
		/// troopRequirements_id are not looked up again.
		/// </summary>
		[JsonIgnore]
		public RequirementTemplate[] troopRequirements
		{
			get
			{
				if ( _troopRequirements == null )
				{
					_troopRequirements = GetDb<GameConfig>().GetRequirementsList(troopRequirements_id);
				}
				return _troopRequirements;
			}
		}
		private RequirementTemplate[] _troopRequirements = null;
		public string[] troopRequirements_id = new string[] {};
		[DefaultValue(null)]
		public DialogScript dialogueScript = null;
		/// <summary>
		/// The default is true, so Write emits key 5 only when this is false. A stream without key
		/// 5 leaves it true.
		/// </summary>
		[DefaultValue(true)]
		public bool allowAlternateFaction = true;
		public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[] {};



	#region PROTOBUF
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch ( _key )
			{
				case 1:
				{
					id = _input.ReadString();
					return;
				}
				case 2:
				{
					storySeenSwitch_id = _input.ReadString();
					return;
				}
				case 3:
				{
					troopRequirements_id = _input.ReadStrings();
					return;
				}
				case 4:
				{
					dialogueScript = _input.ReadObject(typeof(DialogScript)) as DialogScript;
					return;
				}
				case 5:
				{
					allowAlternateFaction = _input.ReadBool();
					return;
				}
				case 100:
				{
					extensions = _input.ReadObjects(typeof(StringKeyStringValuePair)) as StringKeyStringValuePair[];
					return;
				}
				default:
				{
					_input.Skip();
					return;
				}
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			// id and the requirement id list are written without guards, so keys 1 and 3 appear
			// even when they are empty.
			_output.Write(1, id);
			if (!string.IsNullOrEmpty(storySeenSwitch_id))
			{
				_output.Write(2, storySeenSwitch_id);
			}
			_output.Write(3, troopRequirements_id);
			if ( dialogueScript != null )
			{
				_output.Write(4, dialogueScript);
			}
			if ( !allowAlternateFaction )
			{
				_output.Write(5, allowAlternateFaction);
			}
			if ( extensions != null )
			{
				_output.Write(100, extensions);
			}
		}
	#endregion
	}
}
