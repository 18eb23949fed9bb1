/*
 * Holds a troop personality as an id plus a list of speech bubble group ids. The
 * speechBubbleGroups getter resolves that id list through GameConfig in one lookup. ReadKey and
 * Write map id, the group ids and extensions to keys 1, 2 and 100.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
	public class TroopPersonalityTemplate : RakshaItem
	{
		public TroopPersonalityTemplate()
		{
		}

		public TroopPersonalityTemplate(RakshaRoot root) : base(root)
		{
		}

		/// <summary>
		/// The resolved array is cached while it is non-null. Unlike the single-id getters, this
		/// getter has no _IsPropertyDirty check, so it does not look up the ids again after the
		/// first non-null result.
		/// </summary>
		[JsonIgnore]
		public SpeechBubbleGroupTemplate[] speechBubbleGroups
		{
			get
			{
				if ( _speechBubbleGroups == null )
				{
					_speechBubbleGroups = GetDb<GameConfig>().GetSpeechBubbleGroupsList(speechBubbleGroups_id);
				}
				return _speechBubbleGroups;
			}
		}
		private SpeechBubbleGroupTemplate[] _speechBubbleGroups = null;
		[DefaultValue("")]
		public string id = string.Empty;
		public string[] speechBubbleGroups_id = new string[] {};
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
					speechBubbleGroups_id = _input.ReadStrings();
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
			if (!string.IsNullOrEmpty(id))
			{
				_output.Write(1, id);
			}
			// The group id list is written without a guard, so key 2 goes out even when the array
			// is empty.
			_output.Write(2, speechBubbleGroups_id);
			if ( extensions != null )
			{
				_output.Write(100, extensions);
			}
		}
	#endregion
	}
}
