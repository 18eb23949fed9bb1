/*
 * Holds one notification message and converts it to and from the keyed wire format of ProtoItem.
 * ReadKey is called once per key found in the input and fills the matching field. Write emits only
 * the fields that differ from their declared default, each under the same key number ReadKey
 * expects. There are many optional payload fields, and Write sends every one that is non-null, so
 * the key numbers in the two methods must stay paired. If one side changes alone, a round trip
 * puts data in the wrong field or drops it.
 */
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using raksha;
using System.ComponentModel;

namespace com.torvinex.wolf.commands
{
    public class NotificationTO : ProtoItem
    {
        /// <summary>
        /// Starts as string.Empty rather than null, so readers never see null when key 1 is absent,
        /// because Write leaves out both null and empty ids.
        /// </summary>
        [DefaultValue("")]
        public string id = string.Empty;


        /// <summary>
        /// Travels on the wire as an unsigned integer; the enum member Unknown is treated as "not
        /// set" and never written.
        /// </summary>
        [DefaultValue(NotificationType.Unknown)]
        public NotificationType type;


        [DefaultValue(0L)]
        public long timestamp;


        [DefaultValue(null)]
        public BattleResultTO battleResult;


        [DefaultValue(null)]
        public ChatTO chat;


        [DefaultValue(null)]
        public RewardTO reward;


        [DefaultValue(null)]
        public AllianceMembershipRequestTO membership;


        [DefaultValue(null)]
        public AllianceProjectStatusTO projectStatus;


        [DefaultValue(null)]
        public AllianceProjectDonationNotificationTO projectDonation;


        [DefaultValue(null)]
        public WarPlayerProgressUpdateTO warProgressUpdate;


        /// <summary>
        /// This field and warProgress share the type ContestTO and are told apart only by their
        /// keys, 11 and 12.
        /// </summary>
        [DefaultValue(null)]
        public ContestTO contestStateChange;


        [DefaultValue(null)]
        public ContestTO warProgress;


        [DefaultValue(null)]
        public AllianceTO allianceInfoUpdated;


        [DefaultValue(null)]
        public ContestParticipantUpdateTO contestParticipantUpdate;


        [DefaultValue(null)]
        public AllianceLeagueChangeTO allianceLeagueChange;


        [DefaultValue(null)]
        public EliteChangeTO eliteChange;


        [DefaultValue(null)]
        public TroopDonationReqNotificationTO troopDonationRequest;


        [DefaultValue(null)]
        public TroopDonationNotificationTO troopDonation;


        [DefaultValue(null)]
        public SystemMessageTO systemMessage;


        [DefaultValue(null)]
        public ShieldChangeTO shieldChanged;


        [DefaultValue(null)]
        public PointsEventChangeTO pointsEventChange;


        [DefaultValue(null)]
        public TimelineBundlesChangeTO timelineBundlesChange;


        [DefaultValue(null)]
        public StatChangeTO statChange;


        [DefaultValue(null)]
        public InventoryChangeTO inventoryChange;


        [DefaultValue(null)]
        public AllianceGiftNotificationTO allianceGift;


        /// <exclude />
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            // Each case assigns one field, so a key that appears twice in the input leaves the
            // last value read, and a key that never appears leaves the field at its initializer.
            switch(_key) {
                case 1: id = _input.ReadString(); break;
                // The raw uint is cast without a range check, so a number with no matching
                // NotificationType member is still stored as that number.
                case 2: type = (NotificationType)_input.ReadUint(); break;
                case 3: timestamp = _input.ReadLong(); break;
                case 4: battleResult = (BattleResultTO)_input.ReadObject(typeof(BattleResultTO)); break;
                case 5: chat = (ChatTO)_input.ReadObject(typeof(ChatTO)); break;
                case 6: reward = (RewardTO)_input.ReadObject(typeof(RewardTO)); break;
                case 7: membership = (AllianceMembershipRequestTO)_input.ReadObject(typeof(AllianceMembershipRequestTO)); break;
                case 8: projectStatus = (AllianceProjectStatusTO)_input.ReadObject(typeof(AllianceProjectStatusTO)); break;
                case 9: projectDonation = (AllianceProjectDonationNotificationTO)_input.ReadObject(typeof(AllianceProjectDonationNotificationTO)); break;
                case 10: warProgressUpdate = (WarPlayerProgressUpdateTO)_input.ReadObject(typeof(WarPlayerProgressUpdateTO)); break;
                case 11: contestStateChange = (ContestTO)_input.ReadObject(typeof(ContestTO)); break;
                case 12: warProgress = (ContestTO)_input.ReadObject(typeof(ContestTO)); break;
                case 13: allianceInfoUpdated = (AllianceTO)_input.ReadObject(typeof(AllianceTO)); break;
                case 14: contestParticipantUpdate = (ContestParticipantUpdateTO)_input.ReadObject(typeof(ContestParticipantUpdateTO)); break;
                case 15: allianceLeagueChange = (AllianceLeagueChangeTO)_input.ReadObject(typeof(AllianceLeagueChangeTO)); break;
                case 16: eliteChange = (EliteChangeTO)_input.ReadObject(typeof(EliteChangeTO)); break;
                case 17: troopDonationRequest = (TroopDonationReqNotificationTO)_input.ReadObject(typeof(TroopDonationReqNotificationTO)); break;
                case 18: troopDonation = (TroopDonationNotificationTO)_input.ReadObject(typeof(TroopDonationNotificationTO)); break;
                case 19: systemMessage = (SystemMessageTO)_input.ReadObject(typeof(SystemMessageTO)); break;
                case 20: shieldChanged = (ShieldChangeTO)_input.ReadObject(typeof(ShieldChangeTO)); break;
                case 21: pointsEventChange = (PointsEventChangeTO)_input.ReadObject(typeof(PointsEventChangeTO)); break;
                case 22: timelineBundlesChange = (TimelineBundlesChangeTO)_input.ReadObject(typeof(TimelineBundlesChangeTO)); break;
                case 23: statChange = (StatChangeTO)_input.ReadObject(typeof(StatChangeTO)); break;
                case 24: inventoryChange = (InventoryChangeTO)_input.ReadObject(typeof(InventoryChangeTO)); break;
                case 25: allianceGift = (AllianceGiftNotificationTO)_input.ReadObject(typeof(AllianceGiftNotificationTO)); break;
                // Keys with no case go to Skip instead of throwing, so input carrying extra keys
                // still fills the known fields.
                default: _input.Skip(); break;
            }
        }


        /// <exclude />
        public override void Write(ProtoOutput _output)
        {
            // String.IsNullOrEmpty treats null and "" the same, so both produce no key 1 and read
            // back as string.Empty.
            if(!string.IsNullOrEmpty(id))
                _output.Write(1, id);

            if(type != NotificationType.Unknown)
                _output.Write(2, (uint)type);

            if(timestamp != 0L)
                _output.Write(3, timestamp);

            // Nested objects are written only when non-null. For example, a notification with id
            // "n1", type Unknown, timestamp 0 and only chat set produces exactly keys 1 and 5.
            if(battleResult != null)
                _output.Write(4, battleResult);

            if(chat != null)
                _output.Write(5, chat);

            if(reward != null)
                _output.Write(6, reward);

            if(membership != null)
                _output.Write(7, membership);

            if(projectStatus != null)
                _output.Write(8, projectStatus);

            if(projectDonation != null)
                _output.Write(9, projectDonation);

            if(warProgressUpdate != null)
                _output.Write(10, warProgressUpdate);

            // Keys 11 and 12 both hold a ContestTO; swapping them here without swapping them in
            // ReadKey would silently exchange the two fields on a round trip.
            if(contestStateChange != null)
                _output.Write(11, contestStateChange);

            if(warProgress != null)
                _output.Write(12, warProgress);

            if(allianceInfoUpdated != null)
                _output.Write(13, allianceInfoUpdated);

            if(contestParticipantUpdate != null)
                _output.Write(14, contestParticipantUpdate);

            if(allianceLeagueChange != null)
                _output.Write(15, allianceLeagueChange);

            if(eliteChange != null)
                _output.Write(16, eliteChange);

            if(troopDonationRequest != null)
                _output.Write(17, troopDonationRequest);

            if(troopDonation != null)
                _output.Write(18, troopDonation);

            if(systemMessage != null)
                _output.Write(19, systemMessage);

            if(shieldChanged != null)
                _output.Write(20, shieldChanged);

            if(pointsEventChange != null)
                _output.Write(21, pointsEventChange);

            if(timelineBundlesChange != null)
                _output.Write(22, timelineBundlesChange);

            if(statChange != null)
                _output.Write(23, statChange);

            if(inventoryChange != null)
                _output.Write(24, inventoryChange);

            if(allianceGift != null)
                _output.Write(25, allianceGift);
        }

    }
}
