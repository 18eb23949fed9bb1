/*
 * Holds configuration records for effects, drag targets, duplicate-troop rewards and durations,
 * read and written as keyed fields. DragPoint is polymorphic: ReadAndCreate scans field headers to
 * pick a subclass from the first type key it recognizes, rewinds, then reads the whole record into
 * that instance. Each subclass stores its own fields in a nested record under its type key. A
 * private _rwself flag switches ReadKey and Write between the outer level, which handles the type
 * key, and the inner level, which handles the subclass's own fields.
 */
namespace com.torvinex.wolf.config
{
using System;
using System.ComponentModel;
using JsonFx.Json;
using raksha;

	// Causes disruption (defense break) on the entity, which has a fraction of base defense and a cooldown before returning (without cooldown, starts returning after the effect ends)
	public class DisruptEffect : RakshaItem
	{
		public string[] abilitiesOnFinish_id = {}; // IDs of abilities that are cast, when the disruptEffect expires
		private AbilityTemplate[] _abilitiesOnFinish;
		[JsonIgnore]
		public AbilityTemplate[] abilitiesOnFinish { get {
			// Resolved once through the ability list lookup and cached; it is rebuilt only while
			// the cached value is null.
			if(_abilitiesOnFinish == null) _abilitiesOnFinish = GetDb<GameConfig>().GetAbilitiesList(abilitiesOnFinish_id);
			return _abilitiesOnFinish;
		} }

		public DisruptEffect() {}
		public DisruptEffect(RakshaRoot root) : base(root) {}
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch(_key)
			{
				case 1: abilitiesOnFinish_id = _input.ReadStrings(); break;

				default: _input.Skip(); break;
			}
		}
		public override void Write(ProtoOutput _output)
		{
			_output.Write(1, abilitiesOnFinish_id);
		}
	}

	// Lets you give a custom animation instead of USE and plays dodge backflip sound
	public class DodgeProjectileEffect : RakshaItem
	{
		/// <summary>
		/// Defaults to null and is written only when set.
		/// </summary>
		[DefaultValue((string)null)]
		public FloatRange knockback;
		[DefaultValue("DodgeBackflip")]
		public string animation = "DodgeBackflip"; // Animation played when the effect is triggered

		public DodgeProjectileEffect() {}
		public DodgeProjectileEffect(RakshaRoot root) : base(root) {}
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch(_key)
			{
				case 1: knockback = (FloatRange)_input.ReadObject(typeof(FloatRange)); break;
				case 3: animation = _input.ReadString(); break;

				default: _input.Skip(); break;
			}
		}
		public override void Write(ProtoOutput _output)
		{
			if(knockback != null) _output.Write(1, knockback);
			// Compared with the initializer, so the default animation writes nothing and reads
			// back as "DodgeBackflip".
			if(animation != "DodgeBackflip") _output.Write(3, animation);
		}
	}

	// Position on world or on UI to which the text should be dragged
	public class DragPoint : RakshaItem, DerivedRakshaItem
	{
		public DragPoint() {}
		public DragPoint(RakshaRoot root) : base(root) {}
		/// <summary>
		/// Keys 1 to 3 are subclass type keys; on a plain DragPoint their nested record is read
		/// into this same object, where its fields pass through this switch again.
		/// </summary>
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch(_key)
			{
				case 1: _input.ReadObject(this); break;
				case 2: _input.ReadObject(this); break;
				case 3: _input.ReadObject(this); break;

				default: _input.Skip(); break;
			}
		}
		/// <summary>
		/// Reads headers until a known type key appears or key 0 ends the record, skipping anything
		/// unknown. For input with key 7 then key 2, it skips 7 and creates a
		/// WorldAbsoluteDragPoint. After rewinding, ReadObject replays both keys: 7 reaches
		/// base.ReadKey and is skipped, and 2 reads the nested position.
		/// </summary>
		public static DragPoint ReadAndCreate(ProtoInput _input)
		{
			var checkpoint = _input.StartCheckPoint();
			DragPoint item = null;

			while(item == null)
			{
			int _key = _input.ReadFieldHeader();
				if(_key == 0) break;
				switch(_key)
				{
					case 1: item = new UIHighlightDragPoint(); break;
					case 2: item = new WorldAbsoluteDragPoint(); break;
					case 3: item = new WorldBuildingDragPoint(); break;

					default: _input.Skip(); break;
				}
			}
			// With no recognized type key, the result is a plain DragPoint.
			if(item == null) item = new DragPoint();
			// The rewind is needed so ReadObject sees the type key again; the subclass needs it to
			// enter its nested record.
			_input.RestoreCheckpoint(checkpoint);
			_input.ReadObject(item);
			return item;
		}
		/// <summary>
		/// Writes nothing itself; subclasses call it and then add their nested record.
		/// </summary>
		public override void Write(ProtoOutput _output)
		{
		}
	}

	// World point defined by absolute coordinates
	public class WorldAbsoluteDragPoint : DragPoint
	{
		[DefaultValue((string)null)]
		public Position position;
		/// <summary>
		/// True only while this object's nested record is being read or written, and reset to false
		/// afterwards.
		/// </summary>
		private bool _rwself;

		public WorldAbsoluteDragPoint() {}
		public WorldAbsoluteDragPoint(RakshaRoot root) : base(root) {}
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			// Key 1 here belongs to the nested record, which has its own key numbering separate
			// from the outer type keys.
			if(_rwself) switch(_key)
			{
				case 1: position = (Position)_input.ReadObject(typeof(Position)); break;

				default: _input.Skip(); break;
			} else
			if(_key == 2) { _rwself = true; _input.ReadObject(this); _rwself = false; } else
			base.ReadKey(_key, _input);
		}
		public override void Write(ProtoOutput _output)
		{
			// The outer call writes this object as a nested record under key 2. That re-enters
			// Write with _rwself set, so only position is emitted inside.
			if(!_rwself) { base.Write(_output); _rwself = true; _output.Write(2, this); _rwself = false; } else
			{
			if(position != null) _output.Write(1, position);
			}
		}
	}

	// World point relative to a building
	public class WorldBuildingDragPoint : DragPoint
	{
		[DefaultValue((string)null)]
		public BuildingSelector selector;
		private bool _rwself;

		public WorldBuildingDragPoint() {}
		public WorldBuildingDragPoint(RakshaRoot root) : base(root) {}
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if(_rwself) switch(_key)
			{
				case 1: selector = (BuildingSelector)_input.ReadObject(typeof(BuildingSelector)); break;

				default: _input.Skip(); break;
			} else
			if(_key == 3) { _rwself = true; _input.ReadObject(this); _rwself = false; } else
			base.ReadKey(_key, _input);
		}
		public override void Write(ProtoOutput _output)
		{
			if(!_rwself) { base.Write(_output); _rwself = true; _output.Write(3, this); _rwself = false; } else
			{
			if(selector != null) _output.Write(1, selector);
			}
		}
	}

	// UI point relative to UI highlight
	public class UIHighlightDragPoint : DragPoint
	{
		[DefaultValue("")]
		public string highlightKey = String.Empty;
		[DefaultValue(false)]
		public bool copyScalingSpriteToOverlay;
		private bool _rwself;

		public UIHighlightDragPoint() {}
		public UIHighlightDragPoint(RakshaRoot root) : base(root) {}
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if(_rwself) switch(_key)
			{
				case 1: highlightKey = _input.ReadString(); break;
				case 2: copyScalingSpriteToOverlay = _input.ReadBool(); break;

				default: _input.Skip(); break;
			} else
			if(_key == 1) { _rwself = true; _input.ReadObject(this); _rwself = false; } else
			base.ReadKey(_key, _input);
		}
		public override void Write(ProtoOutput _output)
		{
			if(!_rwself) { base.Write(_output); _rwself = true; _output.Write(1, this); _rwself = false; } else
			{
			if(!String.IsNullOrEmpty(highlightKey)) _output.Write(1, highlightKey);
			// The flag is written only when true, so an absent key 2 reads back as false.
			if(copyScalingSpriteToOverlay) _output.Write(2, copyScalingSpriteToOverlay);
			}
		}
	}

	// Rewards for equivalent duplicate troops
	public class DuplicateRewardsConfig : RakshaItem
	{
		public string[] defaultRewards_id = {}; // First element belongs to regular troops, second to Super Tagged Troops, Third to Ultra Tagged Troops etc
		private StarLevelRewardSet[] _defaultRewards;
		[JsonIgnore]
		public StarLevelRewardSet[] defaultRewards { get {
			// Each list property resolves its ids once through a GameConfig list lookup and caches
			// the result while it is non-null.
			if(_defaultRewards == null) _defaultRewards = GetDb<GameConfig>().GetDuplicateTroopRewardSetsList(defaultRewards_id);
			return _defaultRewards;
		} }
		public string[] defaultSpecialRewards_id = {}; // First element belongs to regular troops, second to Super Tagged Troops, Third to Ultra Tagged Troops etc
		private StarLevelRewardSet[] _defaultSpecialRewards;
		[JsonIgnore]
		public StarLevelRewardSet[] defaultSpecialRewards { get {
			if(_defaultSpecialRewards == null) _defaultSpecialRewards = GetDb<GameConfig>().GetDuplicateTroopRewardSetsList(defaultSpecialRewards_id);
			return _defaultSpecialRewards;
		} }
		public string[] troopIdentitySpecialRewards_id = {};
		private TroopIdentityRewardSet[] _troopIdentitySpecialRewards;
		[JsonIgnore]
		public TroopIdentityRewardSet[] troopIdentitySpecialRewards { get {
			// Identity rewards use their own lookup, which returns TroopIdentityRewardSet rather
			// than the StarLevelRewardSet used above.
			if(_troopIdentitySpecialRewards == null) _troopIdentitySpecialRewards = GetDb<GameConfig>().GetDuplicateTroopIdentitySpecialRewardsList(troopIdentitySpecialRewards_id);
			return _troopIdentitySpecialRewards;
		} }

		public DuplicateRewardsConfig() {}
		public DuplicateRewardsConfig(RakshaRoot root) : base(root) {}
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch(_key)
			{
				case 1: defaultRewards_id = _input.ReadStrings(); break;
				case 2: defaultSpecialRewards_id = _input.ReadStrings(); break;
				case 3: troopIdentitySpecialRewards_id = _input.ReadStrings(); break;

				default: _input.Skip(); break;
			}
		}
		public override void Write(ProtoOutput _output)
		{
			// All three id arrays are handed to the output unconditionally, with no check for
			// empty arrays.
			_output.Write(1, defaultRewards_id);
			_output.Write(2, defaultSpecialRewards_id);
			_output.Write(3, troopIdentitySpecialRewards_id);
		}
	}

	// A time duration of a certain type
	public class Duration : RakshaItem
	{
		public DurationType type;
		public long amount = 0;

		public Duration() {}
		public Duration(RakshaRoot root) : base(root) {}
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch(_key)
			{
				// The type is stored as an unsigned int and cast straight to DurationType.
				case 1: type = (DurationType)_input.ReadUint(); break;
				case 2: amount = _input.ReadLongZ(); break;

				default: _input.Skip(); break;
			}
		}
		public override void Write(ProtoOutput _output)
		{
			// Both fields are always written, even when zero, unlike the default-skipping writers
			// in the other records. The amount uses WriteZ to pair with ReadLongZ.
			_output.Write(1, (uint)type);
			_output.WriteZ(2, amount);
		}
	}
}
