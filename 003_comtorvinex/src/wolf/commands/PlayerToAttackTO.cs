/*
 * Carries the setup data for one battle: ids, nested player and raidable objects, perk id lists,
 * triggers, resource lists, timestamps and flags. The fields are read from and written to the
 * ProtoItem keyed format. Unlike most messages here, some fields have no DefaultValue attribute,
 * and Write emits those every time. Fields that carry the attribute, and object arrays, are
 * omitted when they hold their default or null. Key numbers 1 to 20 must match between ReadKey and
 * Write.
 */
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using raksha;
using System.ComponentModel;

namespace com.torvinex.wolf.commands
{
    public class PlayerToAttackTO : ProtoItem
    {
        /// <summary>
        /// Has no DefaultValue attribute and is written on every call to Write, even when empty.
        /// </summary>
        public string battleId = string.Empty;


        [DefaultValue(null)]
        public PlayerTO player;


        [DefaultValue(null)]
        public RaidableTO raidable;


        /// <summary>
        /// Initialized to an empty array so a message without key 4 still yields a usable,
        /// zero-length array after reading.
        /// </summary>
        public string[] attackerPerkIds = new string[0];


        public string[] defenderPerkIds = new string[0];


        public WorldTrigger[] triggers = new WorldTrigger[0];


        [DefaultValue(0L)]
        public long villageSnapshotTimestamp;


        public Resource[] winResources = new Resource[0];


        public Resource[] lossResources = new Resource[0];


        [DefaultValue(null)]
        public MatchMakingPickStats pickStats;


        [DefaultValue(null)]
        public BattleReplayTO progress;


        [DefaultValue(BattleType.BTUnknown)]
        public BattleType battleType;


        [DefaultValue(0L)]
        public long expiry;


        [DefaultValue("")]
        public string battleZoneId = string.Empty;


        [DefaultValue(false)]
        public bool paid;


        [DefaultValue("")]
        public string campaignGroupId = string.Empty;


        [DefaultValue(0)]
        public int defenderPower;


        [DefaultValue(0L)]
        public long battleStartTimestamp;


        [DefaultValue(0)]
        public int eventPointsOnWin;


        [DefaultValue(null)]
        public BattleSetupTO initialBattleSetup;


        /// <exclude />
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            // Every array case replaces the whole field with the newly read array; nothing is
            // appended to a previous value.
            switch(_key) {
                case 1: battleId = _input.ReadString(); break;
                case 2: player = (PlayerTO)_input.ReadObject(typeof(PlayerTO)); break;
                case 3: raidable = (RaidableTO)_input.ReadObject(typeof(RaidableTO)); break;
                case 4: attackerPerkIds = _input.ReadStrings(); break;
                case 5: defenderPerkIds = _input.ReadStrings(); break;
                // ReadObjects is given the element type and its result is cast to the matching
                // array type; the cast must name the same type as the typeof argument.
                case 6: triggers = (WorldTrigger[])_input.ReadObjects(typeof(WorldTrigger)); break;
                case 7: villageSnapshotTimestamp = _input.ReadLong(); break;
                case 8: winResources = (Resource[])_input.ReadObjects(typeof(Resource)); break;
                case 9: lossResources = (Resource[])_input.ReadObjects(typeof(Resource)); break;
                case 10: pickStats = (MatchMakingPickStats)_input.ReadObject(typeof(MatchMakingPickStats)); break;
                case 11: progress = (BattleReplayTO)_input.ReadObject(typeof(BattleReplayTO)); break;
                case 12: battleType = (BattleType)_input.ReadUint(); break;
                case 13: expiry = _input.ReadLong(); break;
                case 14: battleZoneId = _input.ReadString(); break;
                case 15: paid = _input.ReadBool(); break;
                case 16: campaignGroupId = _input.ReadString(); break;
                case 17: defenderPower = _input.ReadInt(); break;
                case 18: battleStartTimestamp = _input.ReadLong(); break;
                case 19: eventPointsOnWin = _input.ReadInt(); break;
                case 20: initialBattleSetup = (BattleSetupTO)_input.ReadObject(typeof(BattleSetupTO)); break;
                default: _input.Skip(); break;
            }
        }


        /// <exclude />
        public override void Write(ProtoOutput _output)
        {
            // Written with no emptiness check, so key 1 is always present in the output.
            _output.Write(1, battleId);

            if(player != null)
                _output.Write(2, player);

            if(raidable != null)
                _output.Write(3, raidable);

            // Both perk id arrays are written with no null check, unlike the object arrays below,
            // which are written only when non-null.
            _output.Write(4, attackerPerkIds);

            _output.Write(5, defenderPerkIds);

            // An empty but non-null array passes this check and is handed to Write.
            if(triggers != null)
                _output.Write(6, triggers);

            if(villageSnapshotTimestamp != 0L)
                _output.Write(7, villageSnapshotTimestamp);

            if(winResources != null)
                _output.Write(8, winResources);

            if(lossResources != null)
                _output.Write(9, lossResources);

            if(pickStats != null)
                _output.Write(10, pickStats);

            if(progress != null)
                _output.Write(11, progress);

            // BTUnknown acts as "not set"; any other member is written as its unsigned integer
            // value.
            if(battleType != BattleType.BTUnknown)
                _output.Write(12, (uint)battleType);

            if(expiry != 0L)
                _output.Write(13, expiry);

            if(!string.IsNullOrEmpty(battleZoneId))
                _output.Write(14, battleZoneId);

            // Only true is written; false is left out and reads back as the field's initial false.
            if(paid)
                _output.Write(15, paid);

            if(!string.IsNullOrEmpty(campaignGroupId))
                _output.Write(16, campaignGroupId);

            // Any non-zero value is written, including negative numbers.
            if(defenderPower != 0)
                _output.Write(17, defenderPower);

            if(battleStartTimestamp != 0L)
                _output.Write(18, battleStartTimestamp);

            if(eventPointsOnWin != 0)
                _output.Write(19, eventPointsOnWin);

            if(initialBattleSetup != null)
                _output.Write(20, initialBattleSetup);
        }

    }
}
