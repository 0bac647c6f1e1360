/*
 * Tests for the binary layouts of mail, rewards, offline changes, stat updates and in-game
 * notifications. Several tests write the expected byte layout by hand with ByteStream Add calls,
 * decode it, and, where the type has Serialize, compare its output with the hand-written bytes,
 * which pins both field order and encoding width. The polymorphic lists are checked for a count,
 * then per entry a type byte followed by that entry's own payload. MailSummaryBytes and
 * AutoclaimedRewardBytes build fixtures that the reward and notification tests reuse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LegendaryLibrary.Models.General;
using LegendaryLibrary.Models.General.CharacterData;
using LegendaryLibrary.Models.General.GameData;
using LegendaryLibrary.Models.General.MailboxData;
using LegendaryLibrary.Models.General.MapData;
using LegendaryLibrary.Models.General.Notifications;
using LegendaryLibrary.Models.General.OfflineChanges;
using LegendaryLibrary.Models.General.ProfileData;
using LegendaryLibrary.Models.General.RewardData;
using LegendaryLibrary.Models.General.SocialData;
using LegendaryLibrary.Models.General.SpecialRewardBox;
using Xunit;

namespace LegendaryLibrary.Tests
{
    public class MessageTests
    {
        /// <summary>
        /// A fixed timestamp, so DateTime fields and tick values compare exactly after encoding and
        /// decoding.
        /// </summary>
        private static readonly DateTime Sent = new DateTime(2026, 12, 10, 12, 0, 0);

        /// <summary>
        /// Writes one mail participant in the form the decoder reads: a host string, then a
        /// serialized ProfileSummary. The Mail test reads the host back as Recipient.IP.
        /// </summary>
        private static void AddMailUser(ByteStream w, string host, string userName)
        {
            w.AddString(host);
            w.AddBytes(new ProfileSummary { UserID = "id-" + userName, UserName = userName }.Serialize());
        }

        /// <summary>
        /// MailSummary layout: id, subject, type byte, sender, two DateTimes, then an Int32 count
        /// followed by one byte per attachment type. Unlike Mail it has no body string and carries
        /// only attachment types, not full attachments.
        /// </summary>
        private static byte[] MailSummaryBytes()
        {
            var w = new ByteStream();
            w.AddString("mail-1");
            w.AddString("Welcome");
            w.AddByte((byte)MailType.Notice);
            AddMailUser(w, "support-host", "Support");
            w.AddDateTime(Sent.AddHours(1));
            w.AddDateTime(Sent);
            w.AddInt32(2);
            w.AddByte((byte)MailAttachmentType.Gold);
            w.AddByte((byte)MailAttachmentType.Item);
            return w.ToArray();
        }

        /// <summary>
        /// AutoclaimedReward layout: three Int32 values, two Int64 tick counts, then an Int32
        /// amount and a gift-type byte. The test reads UserEnergy from the third Int32 (45),
        /// ServerTimeStamp from the second Int64 and the Reward's GiftType from the final byte.
        /// </summary>
        private static byte[] AutoclaimedRewardBytes()
        {
            var w = new ByteStream();
            w.AddInt32(500);
            w.AddInt32(20);
            w.AddInt32(45);
            w.AddInt64(Sent.Ticks);
            w.AddInt64(Sent.AddMinutes(5).Ticks);
            w.AddInt32(10);
            w.AddByte((byte)GiftTypes.Energy);
            return w.ToArray();
        }

        [Fact]
        public void OfflineChangesListKeepsBothKindsAndSkipsAnUnknownTag()
        {
            // One entry of each OfflineChange subclass, so the round trip shows both tags mapping
            // back to their own classes in order.
            var list = new List<OfflineChange>
            {
                new OfflineMapNewRecordChange { MapId = 3, MapMode = MapModes.Heroic, Score = 880 },
                new OfflineAchievementUnlockedChange { AchievementId = "ach-Kill", AchievementProgress = 10, AchievementPoint = 15 }
            };
            var r = new ByteStream(OfflineChange.SerializeList(list));
            List<OfflineChange> back = OfflineChange.DeserializeList(r);
            Wire.AssertAllRead(r);
            var record = Assert.IsType<OfflineMapNewRecordChange>(back[0]);
            Assert.Equal(MapModes.Heroic, record.MapMode);
            Assert.Equal(880, record.Score);
            var unlocked = Assert.IsType<OfflineAchievementUnlockedChange>(back[1]);
            Assert.Equal("ach-Kill", unlocked.AchievementId);
            Assert.Equal(15, unlocked.AchievementPoint);

            // An unknown tag adds nothing and reads no payload; the next entry follows it.
            var w = new ByteStream();
            w.AddInt32(2);
            w.AddByte(9);
            w.AddByte((byte)OfflineChangeTypes.MapNewRecord);
            // record.Serialize writes only the payload, and the tag byte goes on the line above,
            // which is the per-entry layout DeserializeList reads. The count says two, but
            // Assert.Single expects one entry because the tag-9 entry is dropped.
            w.AddBytes(record.Serialize());
            var only = Assert.Single(OfflineChange.DeserializeList(Wire.ReaderOf(w)));
            Assert.Equal(880, Assert.IsType<OfflineMapNewRecordChange>(only).Score);
        }

        [Fact]
        public void StatUpdateListIsReadBackByEachKindAfterItsTag()
        {
            var pve = new PvEStatUpdate { MaxDamage = 900, MaxHeal = 300 };
            // ChosenHeroes and SkillUsageCount are used without being assigned, so a new
            // PvEStatUpdate already holds these collections.
            pve.ChosenHeroes.Add(CharacterTypes.Priest);
            pve.SkillUsageCount[41] = 6;
            // PvE kills are a two-level dictionary, race to class to count, while the PvP kills
            // below are keyed by character type, so the two subclasses write differently shaped
            // data after their tags.
            pve.EnemyKillCount[Enemy.AIRaces.Undead] = new Dictionary<Enemy.AIClasses, int> { { Enemy.AIClasses.Elite, 3 } };
            var pvp = new PvPStatUpdate
            {
                ChosenHeroes = new List<CharacterTypes> { CharacterTypes.Monk },
                SkillUsageCount = new Dictionary<int, int> { { 12, 2 } },
                MaxDamage = 1200,
                MaxHeal = 40,
                EnemyKillCount = new Dictionary<CharacterTypes, int> { { CharacterTypes.Wizard, 2 } }
            };

            var r = new ByteStream(StatUpdate.SerializeList(new List<StatUpdate> { pve, pvp }));
            // Instead of using a list decoder, the test walks the stream by hand: an Int32 count,
            // then for each entry a StatUpdateType byte followed by that subclass's Deserialize
            // reading the rest. This pins the framing that SerializeList writes.
            Assert.Equal(2, r.GetInt32());
            Assert.Equal(StatUpdateType.PvEStat, (StatUpdateType)r.GetByte());
            var backPve = new PvEStatUpdate();
            backPve.Deserialize(r);
            Assert.Equal(StatUpdateType.PvPStat, (StatUpdateType)r.GetByte());
            var backPvp = new PvPStatUpdate();
            backPvp.Deserialize(r);
            Wire.AssertAllRead(r);

            Assert.Equal(CharacterTypes.Priest, backPve.ChosenHeroes.Single());
            Assert.Equal(6, backPve.SkillUsageCount[41]);
            Assert.Equal(300, backPve.MaxHeal);
            Assert.Equal(3, backPve.EnemyKillCount[Enemy.AIRaces.Undead][Enemy.AIClasses.Elite]);
            Assert.Equal(CharacterTypes.Monk, backPvp.ChosenHeroes.Single());
            Assert.Equal(1200, backPvp.MaxDamage);
            Assert.Equal(2, backPvp.EnemyKillCount[CharacterTypes.Wizard]);
        }

        [Fact]
        public void MailSummaryAndUserMailContentReadBack()
        {
            // Hand-built Mail layout: id, subject, body, type byte, sender, recipient, two
            // DateTimes, then the attachment count and the attachments. The second DateTime is the
            // one read as SentAt.
            var w = new ByteStream();
            w.AddString("mail-2");
            w.AddString("Gift");
            w.AddString("For you");
            w.AddByte((byte)MailType.User);
            AddMailUser(w, "sender-host", "Aria");
            AddMailUser(w, "recipient-host", "Bran");
            w.AddDateTime(Sent.AddHours(2));
            w.AddDateTime(Sent);
            w.AddInt32(2);
            foreach (var type in new[] { MailAttachmentType.Gold, MailAttachmentType.Item })
            {
                // Each attachment is a key string, the type byte written twice, an Int32 amount, a
                // content id string, the IsClaimed flag and the ClaimedAt DateTime. Gold gets
                // amount 250, an empty id and claimed true; Item gets amount 1, id item-501 and
                // claimed false.
                w.AddString("key-" + type);
                w.AddByte((byte)type);
                w.AddByte((byte)type);
                w.AddInt32(type == MailAttachmentType.Gold ? 250 : 1);
                w.AddString(type == MailAttachmentType.Gold ? "" : "item-501");
                w.AddBoolean(type == MailAttachmentType.Gold);
                w.AddDateTime(Sent.AddDays(1));
            }

            var r = Wire.ReaderOf(w);
            var mail = new Mail(r);
            Wire.AssertAllRead(r);
            Assert.Equal("For you", mail.Body);
            Assert.Equal("Aria", mail.Sender.ProfileSummary.UserName);
            Assert.Equal("recipient-host", mail.Recipient.IP);
            Assert.Equal("Bran", mail.Recipient.ProfileSummary.UserName);
            Assert.Equal(Sent, mail.SentAt);
            Assert.Equal(250, mail.Attachments[0].Content.Amount);
            Assert.True(mail.Attachments[0].IsClaimed);
            Assert.Equal("item-501", mail.Attachments[1].Content.ContentObjectID);
            Assert.Equal(Sent.AddDays(1), mail.Attachments[1].ClaimedAt);
            // Re-serializing the decoded mail must give back the hand-written bytes, so a change
            // to field order or width on either side fails here.
            Assert.Equal(w.ToArray(), mail.Serialize());
            // Cut inside the body, then inside the last attachment.
            Assert.Throws<IndexOutOfRangeException>(() => new Mail(new ByteStream(w.ToArray().Take(20).ToArray())));
            Assert.Throws<IndexOutOfRangeException>(() => new Mail(Wire.AllButLast(w.ToArray())));

            byte[] summaryBytes = MailSummaryBytes();
            var summary = new MailSummary(new ByteStream(summaryBytes));
            Assert.Equal("Welcome", summary.Subject);
            Assert.Equal(MailType.Notice, summary.Type);
            Assert.Equal("Support", summary.Sender.ProfileSummary.UserName);
            // The fixture's two trailing attachment-type bytes come back in order as
            // BoundAttachmentTypes.
            Assert.Equal(new[] { MailAttachmentType.Gold, MailAttachmentType.Item }, summary.BoundAttachmentTypes);
            Assert.Equal(summaryBytes, summary.Serialize());
            // Truncated MailSummary input also surfaces as IndexOutOfRangeException from the
            // constructor, not as a partly filled object.
            Assert.Throws<IndexOutOfRangeException>(() => new MailSummary(Wire.AllButLast(summaryBytes)));

            // UserMailContent decodes through Deserialize on a default instance instead of a
            // ByteStream constructor.
            var content = new UserMailContent { Subject = "Hi", Body = "Join us", RecipientID = "user-2", RecipientName = "Bran" };
            var backContent = new UserMailContent();
            backContent.Deserialize(new ByteStream(content.Serialize()));
            Assert.Equal("Join us", backContent.Body);
            Assert.Equal("Bran", backContent.RecipientName);
        }

        [Fact]
        public void RewardsReadTheContentOfTheirSourceType()
        {
            var sender = new ProfileSummary { UserID = "user-2", UserName = "Bran" };
            // Six source types, each taking a different content branch in the layout below. The
            // array order fixes the index each assertion uses.
            var sources = new[]
            {
                RewardSourceType.Offerwall, RewardSourceType.Video, RewardSourceType.RetentionGift,
                RewardSourceType.GuildSupportGift, RewardSourceType.FbPrivateGift, RewardSourceType.PrivateGift
            };
            var w = new ByteStream();
            w.AddInt32(sources.Length);
            foreach (var source in sources)
            {
                w.AddString("reward-" + source);
                w.AddString("server-1");
                w.AddString("user-1");
                w.AddDateTime(Sent);
                w.AddBoolean(false);
                w.AddByte((byte)source);
                // A private gift has no content bytes.
                if (source == RewardSourceType.PrivateGift)
                    continue;
                // Amount is 10 plus the source's enum value, so the asserted amounts trace back to
                // the source: Offerwall reads 13 and FbPrivateGift reads 14.
                w.AddInt32(10 + (int)source);
                w.AddByte((byte)GiftTypes.Crystal);
                w.AddByte((byte)source);
                // Only these two sources append a sender ProfileSummary and an expiry DateTime,
                // and both decode as UserRewardContent.
                if (source == RewardSourceType.GuildSupportGift || source == RewardSourceType.FbPrivateGift)
                {
                    w.AddBytes(sender.Serialize());
                    w.AddDateTime(Sent.AddDays(3));
                }
            }

            var r = Wire.ReaderOf(w);
            List<Reward> rewards = Reward.DeserializeList(r);
            Wire.AssertAllRead(r);
            // Each source maps to its own content class: Offerwall, Video and RetentionGift to
            // dedicated classes, and the two user gifts to UserRewardContent.
            Assert.Equal(13, Assert.IsType<OfferwallRewardContent>(rewards[0].Content).Amount);
            Assert.Equal(RewardSourceType.Video, Assert.IsType<VideoRewardContent>(rewards[1].Content).SourceType);
            Assert.Equal(GiftTypes.Crystal, Assert.IsType<RetentionRewardContent>(rewards[2].Content).RewardType);
            var guildGift = Assert.IsType<UserRewardContent>(rewards[3].Content);
            Assert.Equal("Bran", guildGift.SenderSummary.UserName);
            Assert.Equal(Sent.AddDays(3), guildGift.ExpiresAt);
            Assert.Equal(14, Assert.IsType<UserRewardContent>(rewards[4].Content).Amount);
            Assert.Equal("reward-PrivateGift", rewards[5].RewardID);
            // With no content bytes, the PrivateGift reward keeps its header fields and leaves
            // Content null.
            Assert.Null(rewards[5].Content);

            // Gifts are written without content, whether or not it is set.
            var written = new ByteStream();
            written.AddInt32(3);
            written.AddBytes(new Reward { RewardID = "public", ReceiverServerID = "s", ReceiverID = "u", SourceType = RewardSourceType.PublicGift, Content = guildGift }.Serialize());
            written.AddBytes(new Reward { RewardID = "private", ReceiverServerID = "s", ReceiverID = "u", SourceType = RewardSourceType.PrivateGift }.Serialize());
            // The GuildSupportGift entry is the contrast: it still writes its content, and its
            // sender comes back below.
            written.AddBytes(new Reward { RewardID = "guild", ReceiverServerID = "s", ReceiverID = "u", SourceType = RewardSourceType.GuildSupportGift, Content = guildGift }.Serialize());
            r = Wire.ReaderOf(written);
            rewards = Reward.DeserializeList(r);
            Wire.AssertAllRead(r);
            // Order is kept across all three entries, so the entries without content do not shift
            // the one that follows them.
            Assert.Equal(new[] { "public", "private", "guild" }, rewards.Select(reward => reward.RewardID));
            Assert.Equal("Bran", Assert.IsType<UserRewardContent>(rewards[2].Content).SenderSummary.UserName);

            var autoclaimed = new AutoclaimedReward(new ByteStream(AutoclaimedRewardBytes()));
            Assert.Equal(45, autoclaimed.UserEnergy);
            Assert.Equal(Sent.AddMinutes(5).Ticks, autoclaimed.ServerTimeStamp);
            Assert.Equal(GiftTypes.Energy, autoclaimed.Reward.GiftType);
            // The decoded reward re-serializes to the fixture bytes, so the unasserted Int32
            // values (500 and 20) and the first tick count also survive the round trip.
            Assert.Equal(AutoclaimedRewardBytes(), autoclaimed.Serialize());

            // SpecialRewardBox layout: an Int32 gift count, each Gift's own serialized bytes, then
            // a tier byte and a play-mode byte.
            var box = new ByteStream();
            box.AddInt32(2);
            box.AddBytes(new Gift { Amount = 3, GiftType = GiftTypes.UpgradeGem }.Serialize());
            box.AddBytes(new Gift { Amount = 900, GiftType = GiftTypes.Gold }.Serialize());
            box.AddByte((byte)SpecialRewardBoxTiers.Tier4);
            box.AddByte((byte)PlayModes.Guild);
            var rewardBox = new SpecialRewardBox(Wire.ReaderOf(box));
            Assert.Equal(900, rewardBox.SpecialRewards[1].Amount);
            Assert.Equal(SpecialRewardBoxTiers.Tier4, rewardBox.SpecialRewardBoxTier);
            Assert.Equal(PlayModes.Guild, rewardBox.PlayMode);
            Assert.Equal(box.ToArray(), rewardBox.Serialize());
        }

        [Fact]
        public void NotificationsReadTheDataOfTheirType()
        {
            // One package per Data shape: a MailSummary, a Gift, an AutoclaimedReward, and
            // TextOnly with no Data at all, so the decoder has to choose the Data class from Type.
            var packages = new[]
            {
                new InGameNotificationPackage { Type = InGameNotificationTypes.Mail, Text = "New mail", ImageURL = "img/mail.png", Data = new MailSummary(new ByteStream(MailSummaryBytes())) },
                new InGameNotificationPackage { Type = InGameNotificationTypes.FriendGiftReceived, Text = "@0 sent energy", TextData = new List<string> { "Bran" }, Data = new Gift { Amount = 5, GiftType = GiftTypes.Energy } },
                new InGameNotificationPackage { Type = InGameNotificationTypes.AutoclaimedReward, Text = "Reward", Data = new AutoclaimedReward(new ByteStream(AutoclaimedRewardBytes())) },
                new InGameNotificationPackage { Type = InGameNotificationTypes.TextOnly, Text = "Restart at @0", TextData = new List<string> { "10:00" } }
            };

            foreach (InGameNotificationPackage package in packages)
            {
                var r = new ByteStream(package.Serialize());
                var back = new InGameNotificationPackage(r);
                Wire.AssertAllRead(r);
                Assert.Equal(package.Type, back.Type);
                Assert.Equal(package.Text, back.Text);
                Assert.Equal(package.TextData, back.TextData);
                Assert.Equal(package.ImageURL, back.ImageURL);
                // The null-conditional calls let the TextOnly package compare null with null. The
                // others compare both the concrete Data type and its re-serialized bytes.
                Assert.Equal(package.Data?.GetType(), back.Data?.GetType());
                Assert.Equal(package.Data?.Serialize(), back.Data?.Serialize());
            }
        }
    }
}
