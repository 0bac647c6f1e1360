/*
 * Round-trip tests for guild documents: each test builds an object, serializes it into a
 * ByteStream, constructs a new instance from that stream, passes the same reader to
 * Wire.AssertAllRead, and then compares fields. The two activity tests check that lists and a
 * notification payload typed as the base ActivityFeedItem decode to the exact subclass that was
 * written, with subclass-only fields intact. The last test covers GuildSummary and
 * GuildMemberSummary, with a ProfileSummary nested inside the member summary and a UserGuildInfo
 * nested inside that.
 */
using System;
using System.Collections.Generic;
using LegendaryLibrary.Models.Documents.Guild;
using LegendaryLibrary.Models.Documents.User;
using LegendaryLibrary.Models.General.Activity;
using LegendaryLibrary.Models.General.CharacterData;
using LegendaryLibrary.Models.General.Notifications;
using LegendaryLibrary.Models.General.ProfileData;
using Xunit;

namespace LegendaryLibrary.Tests
{
    public class GuildTests
    {
        [Fact]
        public void GuildProfileReadsBackItsActivitiesAsTheirOwnKinds()
        {
            // The activity list mixes two subclasses in a fixed order, and the invitation list
            // holds a plain ActivityFeedItem with an explicit FriendRequest type, so the decoder
            // has to pick the concrete class for each entry rather than for the whole list.
            var guild = new GuildProfile
            {
                GuildID = "guild-1",
                Name = "Iron Wolves",
                Visuals = new GuildVisuals { GuildFlagIconType = GuildFlagIconTypes.Paw },
                Members = new List<GuildMemberSummary> { new GuildMemberSummary { SupportInLastTimespan = 7 } },
                GuildActivities = new List<ActivityFeedItem>
                {
                    new DuelActivity { ActivityFeedID = "a-1", Result = DuelActivityResultTypes.Victory },
                    new GuildMemberActivity { ActivityFeedID = "a-2", MemberActivityType = GuildMemberActivityTypes.RankChange, Result = GuildMemberActivityResultTypes.Declined }
                },
                GuildInvitationActivities = new List<ActivityFeedItem>
                {
                    new ActivityFeedItem { ActivityFeedType = ActivityFeedTypes.FriendRequest, ActivityFeedID = "a-3" }
                },
                MemberCount = 1,
                MemberLimit = 30,
                CreatedAt = new DateTime(2026, 12, 1, 8, 0, 0),
                GuildDescription = "North pass",
                Rank = 12,
                GiftLevel = 3,
                GiftPoints = 450
            };

            // The constructor that takes a ByteStream is the decoding path, and the reader it
            // consumed is the one checked right after.
            var r = new ByteStream(guild.Serialize());
            var back = new GuildProfile(r);
            Wire.AssertAllRead(r);

            var duel = Assert.IsType<DuelActivity>(back.GuildActivities[0]);
            Assert.Equal("a-1", duel.ActivityFeedID);
            // ActivityFeedType was never assigned on the DuelActivity that was written, yet it
            // reads back as Duel, so the subclass supplies its own type value.
            Assert.Equal(ActivityFeedTypes.Duel, duel.ActivityFeedType);
            Assert.Equal(DuelActivityResultTypes.Victory, duel.Result);
            var member = Assert.IsType<GuildMemberActivity>(back.GuildActivities[1]);
            Assert.Equal("a-2", member.ActivityFeedID);
            Assert.Equal(GuildMemberActivityTypes.RankChange, member.MemberActivityType);
            Assert.Equal(GuildMemberActivityResultTypes.Declined, member.Result);
            // Assert.IsType checks the exact type, so this passes only when a FriendRequest entry
            // decodes to the base ActivityFeedItem and not to a subclass.
            var request = Assert.IsType<ActivityFeedItem>(Assert.Single(back.GuildInvitationActivities));
            Assert.Equal(ActivityFeedTypes.FriendRequest, request.ActivityFeedType);
            Assert.Equal("a-3", request.ActivityFeedID);

            // The remaining checks cover the fields outside the activity lists: a nested visuals
            // object, a one-entry member list, counts, a DateTime and the gift values.
            Assert.Equal(GuildFlagIconTypes.Paw, back.Visuals.GuildFlagIconType);
            Assert.Equal(7, Assert.Single(back.Members).SupportInLastTimespan);
            Assert.Equal(1, back.MemberCount);
            Assert.Equal(30, back.MemberLimit);
            Assert.Equal(new DateTime(2026, 12, 1, 8, 0, 0), back.CreatedAt);
            Assert.Equal("North pass", back.GuildDescription);
            Assert.Equal(12, back.Rank);
            Assert.Equal(3, back.GiftLevel);
            Assert.Equal(450, back.GiftPoints);
        }

        [Fact]
        public void ActivityNotificationReadsItsItemAsItsOwnKind()
        {
            // Type is Activity and Data holds a GuildFeaturesChangedActivity, so the package's
            // single Data slot has to carry the concrete activity class through encoding.
            var package = new InGameNotificationPackage
            {
                Type = InGameNotificationTypes.Activity,
                Text = "@0 changed the guild",
                TextData = new List<string> { "Aria" },
                Data = new GuildFeaturesChangedActivity { ActivityFeedID = "a-9", ChangedFeature = GuildFeaturesChangedActivityTypes.Privacy }
            };

            var r = new ByteStream(package.Serialize());
            var back = new InGameNotificationPackage(r);
            Wire.AssertAllRead(r);

            // ChangedFeature can only be read if decoding restores the exact subclass and not just
            // the base activity.
            var feature = Assert.IsType<GuildFeaturesChangedActivity>(back.Data);
            Assert.Equal("a-9", feature.ActivityFeedID);
            Assert.Equal(GuildFeaturesChangedActivityTypes.Privacy, feature.ChangedFeature);
        }

        [Fact]
        public void GuildSummaryAndMemberSummaryReadBack()
        {
            // These visuals set the flag type and the icon colour, different fields from the Paw
            // icon in the profile test, so more GuildVisuals fields get a round trip.
            var summary = new GuildSummary
            {
                GuildID = "guild-1",
                Name = "Iron Wolves",
                IsPrivate = true,
                GuildScore = 99.5f,
                Visuals = new GuildVisuals { GuildFlagType = GuildFlagTypes.Ten, GuildFlagIconColor = GuildColors.Pink },
                MemberCount = 4,
                MemberLimit = 20,
                GuildDescription = "North pass",
                GiftLevel = 2
            };
            var r = new ByteStream(summary.Serialize());
            var backSummary = new GuildSummary(r);
            Wire.AssertAllRead(r);
            Assert.True(backSummary.IsPrivate);
            // 99.5f is exactly representable as a float, so Assert.Equal can compare GuildScore
            // without a tolerance.
            Assert.Equal(99.5f, backSummary.GuildScore);
            Assert.Equal(GuildColors.Pink, backSummary.Visuals.GuildFlagIconColor);
            Assert.Equal(20, backSummary.MemberLimit);
            Assert.Equal(2, backSummary.GiftLevel);

            // The member summary wraps a ProfileSummary that itself holds a UserGuildInfo, which
            // puts three levels of nested objects in one stream.
            var member = new GuildMemberSummary
            {
                SupportInLastTimespan = 15,
                ProfileSummary = new ProfileSummary
                {
                    UserID = "user-1",
                    UserName = "Aria",
                    League = Leagues.Silver,
                    HighestLevelHero = CharacterTypes.Monk,
                    GuildInfo = new UserGuildInfo { GuildID = "guild-1", GuildRank = GuildRanks.Moderator },
                    TotalMatchCount = 40
                }
            };
            // A separate stream keeps the member round trip apart, so the all-read check covers
            // GuildMemberSummary alone.
            var rm = new ByteStream(member.Serialize());
            var backMember = new GuildMemberSummary(rm);
            Wire.AssertAllRead(rm);
            Assert.Equal(15, backMember.SupportInLastTimespan);
            Assert.Equal("Aria", backMember.ProfileSummary.UserName);
            Assert.Equal(CharacterTypes.Monk, backMember.ProfileSummary.HighestLevelHero);
            Assert.Equal(GuildRanks.Moderator, backMember.ProfileSummary.GuildInfo.GuildRank);
            Assert.Equal(40, backMember.ProfileSummary.TotalMatchCount);
        }
    }
}
