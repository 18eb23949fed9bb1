/*
 * Commands that queue a combiner unlock. An unlock is only queued when the combiner has an
 * identity template. When it runs, it builds the unlock request, spends each listed cost from the
 * local profile, and starts the unlock timer locally. The request's start time and the local end
 * time both come from the same clock reading.
 */
namespace comms {
    using System.Collections.Generic;
    using com.torvinex.wolf.commands;
    using com.torvinex.wolf.config;

    public class StartUnlockCombinerCommand : WolfServiceCommand {
        private ICombiner combiner;
        private CombinerIdentity combinerIdentity;

        public static void CreateAndEnqueue(ICombiner combiner) {
            // A null combiner or a missing identity template queues nothing, silently. The
            // template is captured now, so Execute uses the identity that was current when the
            // command was queued.
            if (combiner != null && combiner.IdentityTemplate != null) {
                var network = Session.Instance.Network;
                var cmd = new StartUnlockCombinerCommand();
                cmd.combiner = combiner;
                cmd.combinerIdentity = combiner.IdentityTemplate;
                network.Enqueue(cmd);
            }
        }

        protected override void Execute(WolfServiceReq req) {
            var now = ServerTime.Instance.GetCurrentTime();
            var profile = Session.Instance.Profile;

            req.type = ReqRepType.UnlockCombiner;
            req.unlockCombiner = new ReqUnlockCombiner
                                 {
                                      startTime = now.DateTimeToUnixMSTimestamp(),
                                      combinerId = this.combinerIdentity.id,
                                      costs = this.combinerIdentity.unlockCosts
                                 };
            
            // Each cost entry is spent separately and fires its own analytics event, so two costs
            // produce two "combiner.unlocked" events.
            foreach (var resource in this.combinerIdentity.unlockCosts) {
                profile.Resources.Spend(resource.type, resource.amount);
                Analytics.TrackEvent(
                    "combiner.unlocked",
                    new Dictionary<string, string> {
                            { "ig_item", this.combiner.LevelTemplate.id },
                            { "ig_item_group", this.combinerIdentity.id },
                            { "ig_currency_type_spend", resource.type.ToString() },
                            { "ig_currency_quantity_spend", resource.amount.ToString() }
                        }
                );
            }              

            // Both timestamps come from the same `now`: for example, with a 3600-second unlock,
            // the end is exactly one hour after the request's startTime.
            var endDate = now.AddSeconds(this.combinerIdentity.unlockTimeInSeconds);

            profile.Combiners.StartUnlock(
                this.combinerIdentity.id,
                endDate.DateTimeToUnixMSTimestamp()
            );
        }
    }
}
