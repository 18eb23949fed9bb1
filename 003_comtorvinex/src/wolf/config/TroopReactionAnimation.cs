/*
 * Holds one reaction animation: an id, an animation id resolved through GameConfig, and an attack
 * type. ReadKey and Write use keys 1, 2, 3 and 100. Unlike most fields here, id is written without
 * a guard.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
	public class TroopReactionAnimation : RakshaItem
	{
		public TroopReactionAnimation()
		{
		}

		public TroopReactionAnimation(RakshaRoot root) : base(root)
		{
		}

		/// <summary>
		/// Resolves animationToPlay_id through GetTroopAnimationById only when _IsPropertyDirty
		/// reports true for the cache and the id; otherwise it returns the cached object.
		/// </summary>
		[JsonIgnore]
		public TroopAnimationTemplate animationToPlay
		{
			get
			{
				if ( _IsPropertyDirty(_animationToPlay, animationToPlay_id) )
				{
					_animationToPlay = GetDb<GameConfig>().GetTroopAnimationById(animationToPlay_id);
				}
				return _animationToPlay;
			}
		}
		private TroopAnimationTemplate _animationToPlay = null;
		/// <summary>
		/// Has no DefaultValue attribute, unlike animationToPlay_id.
		/// </summary>
		public string id = string.Empty;
		[DefaultValue("")]
		public string animationToPlay_id = string.Empty;
		[DefaultValue(TroopOnTroopAttackType.AtkNone)]
		public TroopOnTroopAttackType attackType = TroopOnTroopAttackType.AtkNone;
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
					animationToPlay_id = _input.ReadString();
					return;
				}
				case 3:
				{
					// The attack type is stored as a raw uint and cast to the enum. Write leaves
					// it out when it is AtkNone, the initializer value.
					attackType = (TroopOnTroopAttackType)_input.ReadUint();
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
			// id is written even when it is empty, so key 1 is always present in the output.
			_output.Write(1, id);
			if (!string.IsNullOrEmpty(animationToPlay_id))
			{
				_output.Write(2, animationToPlay_id);
			}
			if ( attackType != TroopOnTroopAttackType.AtkNone )
			{
				_output.Write(3, (uint)attackType);
			}
			if ( extensions != null )
			{
				_output.Write(100, extensions);
			}
		}
	#endregion
	}
}
