/*
 * Groups reaction animations by id list, together with per-attack-type animator parameters. The
 * animations getter resolves animations_id through GameConfig in one list lookup. Key numbering
 * here puts the id list at 1, id at 2 and extensions at 999.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
	public class TroopReactionAnimationGroup : RakshaItem
	{
		public TroopReactionAnimationGroup()
		{
		}

		public TroopReactionAnimationGroup(RakshaRoot root) : base(root)
		{
		}

		/// <summary>
		/// The resolved list is cached once it is non-null and is not looked up again if
		/// animations_id later changes.
		/// </summary>
		[JsonIgnore]
		public TroopReactionAnimation[] animations
		{
			get
			{
				if ( _animations == null )
				{
					_animations = GetDb<GameConfig>().GetTroopReactionAnimationsList(animations_id);
				}
				return _animations;
			}
		}
		private TroopReactionAnimation[] _animations = null;
		public string[] animations_id = new string[] {};
		[DefaultValue("")]
		public string id = string.Empty;
		public TroopReactionParameter[] parameters = new TroopReactionParameter[] {};
		public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[] {};



	#region PROTOBUF
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch ( _key )
			{
				case 1:
				{
					animations_id = _input.ReadStrings();
					return;
				}
				case 2:
				{
					id = _input.ReadString();
					return;
				}
				case 3:
				{
					parameters = _input.ReadObjects(typeof(TroopReactionParameter)) as TroopReactionParameter[];
					return;
				}
				// Extensions use key 999 here rather than 100; ReadKey and Write both use 999.
				case 999:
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
			// The id list is written without a guard, so key 1 appears even for an empty array.
			_output.Write(1, animations_id);
			if (!string.IsNullOrEmpty(id))
			{
				_output.Write(2, id);
			}
			if ( parameters != null )
			{
				_output.Write(3, parameters);
			}
			if ( extensions != null )
			{
				_output.Write(999, extensions);
			}
		}
	#endregion
	}
}
