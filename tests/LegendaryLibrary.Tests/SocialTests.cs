/*
 * Tests for the profile, map progress, PvP, wheel-of-fortune, server address and complaint
 * encodings. Most tests write the expected layout by hand with ByteStream, decode it through the
 * type's ByteStream constructor or its static DeserializeList or DeserializeDictionary, check
 * selected fields, and then require Serialize to reproduce the hand-written bytes. The profile
 * test starts from objects instead, and the complaint test checks that the report type is the
 * first byte written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LegendaryLibrary.Models.Documents.Guild;
using LegendaryLibrary.Models.Documents.User;
using LegendaryLibrary.Models.General;
using LegendaryLibrary.Models.General.CharacterData;
using LegendaryLibrary.Models.General.ItemData;
using LegendaryLibrary.Models.General.MapData;
using LegendaryLibrary.Models.General.ProfileData;
using LegendaryLibrary.Models.General.SocialData;
using LegendaryLibrary.Models.General.UserComplaintData;
using Xunit;

namespace LegendaryLibrary.Tests
{
    public class SocialTests
    {
        private static readonly DateTime When = new DateTime(2026, 12, 10, 12, 0, 0);

        [Fact]
        public void ProfileDataAndProfileSummaryListReadBack()
        {
            // HeroSummary is built from a Hero's serialized bytes, so its decoder reads the Hero
            // layout. The custom name and the hand item set here are checked later.
            var hero = new Hero(new Character { CharacterId = 2, BaseCharacterStats = new Stat() }, "Hawk") { Level = 9 };
            hero.Gear[ItemTypes.Hand] = new UserItem { ItemId = 77, Level = 3 };
            // The profile mixes nested dictionaries, a float, a bool and nested guild objects, so
            // one round trip covers many field encodings.
            var profile = new ProfileData
            {
                UserID = "user-1",
                Name = "Aria",
                MaxAchievedMapMode = MapModes.Legendary,
                PvpData = new UserPvPData { League = Leagues.Legendary, LastPvpDate = When },
                StageScores = new Dictionary<int, Dictionary<MapModes, int>> { { 3, new Dictionary<MapModes, int> { { MapModes.Normal, 700 } } } },
                EternalFightScores = new Dictionary<MapModes, int> { { MapModes.Heroic, 40 } },
                HeroSummaries = new Dictionary<int, HeroSummary> { { 2, new HeroSummary(new ByteStream(hero.Serialize())) } },
                ExtendedProfileData = new Dictionary<string, string> { { "title", "Warden" } },
                MostUsedHeroPvP = CharacterTypes.Assassin,
                KilledEnemyCount = 321,
                IsAccountDeleted = true,
                TeamScore = 88.5f,
                GuildSummary = new GuildSummary { GuildID = "guild-1", Name = "Iron Wolves" },
                UserGuildInfo = new UserGuildInfo { GuildID = "guild-1", JoinedAt = When }
            };

            byte[] bytes = profile.Serialize();
            var r = new ByteStream(bytes);
            var back = new ProfileData(r);
            Wire.AssertAllRead(r);
            Assert.Equal(MapModes.Legendary, back.MaxAchievedMapMode);
            Assert.Equal(Leagues.Legendary, back.PvpData.League);
            Assert.Equal(700, back.StageScores[3][MapModes.Normal]);
            Assert.Equal("Hawk", back.HeroSummaries[2].CustomName);
            Assert.Equal(77, back.HeroSummaries[2].Gear[ItemTypes.Hand].ItemId);
            Assert.Equal("Warden", back.ExtendedProfileData["title"]);
            Assert.Equal(CharacterTypes.Assassin, back.MostUsedHeroPvP);
            Assert.True(back.IsAccountDeleted);
            Assert.Equal("Iron Wolves", back.GuildSummary.Name);
            Assert.Equal(When, back.UserGuildInfo.JoinedAt);
            // Serializing the decoded profile must match the first encoding byte for byte. This
            // catches fields that decode but are not written back, or are written in a different
            // order.
            Assert.Equal(bytes, back.Serialize());

            // A ProfileSummary list is an Int32 count followed by each summary's serialized bytes,
            // back to back.
            var w = new ByteStream();
            w.AddInt32(2);
            w.AddBytes(new ProfileSummary { UserName = "Aria", Rank = 1, WinLossRatio = 60 }.Serialize());
            w.AddBytes(new ProfileSummary { UserName = "Bran", Rank = 2, League = Leagues.Bronze }.Serialize());
            var rs = Wire.ReaderOf(w);
            List<ProfileSummary> summaries = ProfileSummary.DeserializeList(rs);
            Wire.AssertAllRead(rs);
            Assert.Equal(60, summaries[0].WinLossRatio);
            Assert.Equal("Bran", summaries[1].UserName);
            Assert.Equal(Leagues.Bronze, summaries[1].League);
        }

        [Fact]
        public void MapProgressReadsEachContinent()
        {
            // Per continent the stream holds an Int32 1, the continent number, then a one-entry
            // StageScores (stage continent*10 with one Heroic score of continent*100), MapID
            // continent+5, and the trailing strings and mode byte. For continent 2 that gives
            // stage 20, score 200 and MapID 7, as asserted below.
            var w = new ByteStream();
            w.AddInt32(2);
            foreach (int continent in new[] { 1, 2 })
            {
                w.AddInt32(1);
                w.AddInt32(continent);
                w.AddInt32(1);
                w.AddInt32(continent * 10);
                w.AddInt32(1);
                w.AddByte((byte)MapModes.Heroic);
                w.AddInt32(continent * 100);
                w.AddInt32(continent + 5);
                w.AddString("fb-" + continent);
                w.AddString("Player " + continent);
                w.AddByte((byte)MapModes.Legendary);
                w.AddString("Facebook " + continent);
                w.AddString("user-" + continent);
            }

            var r = Wire.ReaderOf(w);
            var progress = new MapProgressData(r);
            Wire.AssertAllRead(r);
            // The decoded dictionary is keyed by continent, and each key holds exactly one
            // progress entry.
            PlayerMapProgress second = progress.PlayerMapProgresses[2].Single();
            Assert.Equal(200, second.StageScores[20][MapModes.Heroic]);
            Assert.Equal(7, second.MapID);
            Assert.Equal("Player 2", second.UserName);
            Assert.Equal("user-2", second.UserID);
            Assert.Equal("fb-1", progress.PlayerMapProgresses[1].Single().PlatformUserID);
            // Serialize has to reproduce even the unasserted parts, such as the Legendary byte and
            // the second name string.
            Assert.Equal(w.ToArray(), progress.Serialize());
        }

        [Fact]
        public void PvPBattleStateReadsBothTeams()
        {
            // PvPBattleState layout: an Int32 team count, then per team its name, an Int32 hero
            // count, and per hero a type byte, three floats and the type byte again.
            var w = new ByteStream();
            w.AddInt32(2);
            foreach (var team in new[] { "team-a", "team-b" })
            {
                w.AddString(team);
                w.AddInt32(2);
                foreach (var type in new[] { CharacterTypes.Hunter, CharacterTypes.Wizard })
                {
                    w.AddByte((byte)type);
                    // PositionX is the team name's length plus the hero type's value. For team-b,
                    // with length 6, the Wizard reads 12, which the assertion below relies on.
                    w.AddFloat(team.Length + (float)type);
                    w.AddFloat(2.5f);
                    // The third float is HitPoints: 100 for team-a, 50 for team-b.
                    w.AddFloat(team == "team-a" ? 100f : 50f);
                    // Both type bytes carry the same value, so the dictionary key and the hero's
                    // CharacterType agree.
                    w.AddByte((byte)type);
                }
            }

            var r = Wire.ReaderOf(w);
            var state = new PvPBattleState(r);
            Wire.AssertAllRead(r);
            PvPHeroState wizard = state.PvpTeamStates["team-b"].PvPHeroStates[CharacterTypes.Wizard];
            Assert.Equal(12f, wizard.PositionX);
            Assert.Equal(50f, wizard.HitPoints);
            Assert.Equal(CharacterTypes.Wizard, wizard.CharacterType);
            Assert.Equal(100f, state.PvpTeamStates["team-a"].PvPHeroStates[CharacterTypes.Hunter].HitPoints);
            Assert.Equal(w.ToArray(), state.Serialize());
        }

        [Fact]
        public void WheelOfFortuneResultReadsItsPrize()
        {
            // WoFResult layout: a prize type byte, then three Int16 values and a final byte. The
            // test reads 25 as Prize.Amount, 17 as MoveCount and 6 as WhellPos. The middle Int16
            // (3) is not asserted but must still come back out of Serialize.
            var w = new ByteStream();
            w.AddByte((byte)WoFPrizeTypes.PremiumCurrency);
            w.AddInt16(25);
            w.AddInt16(3);
            w.AddInt16(17);
            w.AddByte(6);

            var r = Wire.ReaderOf(w);
            var result = new WoFResult(r);
            Wire.AssertAllRead(r);
            Assert.Equal(WoFPrizeTypes.PremiumCurrency, result.Prize.Type);
            Assert.Equal(25, result.Prize.Amount);
            Assert.Equal(17, result.MoveCount);
            Assert.Equal(6, result.WhellPos);
            Assert.Equal(w.ToArray(), result.Serialize());
        }

        [Fact]
        public void UrlAddressDictionaryReadsEachEnvironment()
        {
            // UrlAddress dictionary: an Int32 count, then per environment a key byte, the master
            // address string, three Int32 ports and nine URL strings in a fixed order.
            var w = new ByteStream();
            w.AddInt32(2);
            foreach (var environment in new[] { ClientEnvironment.Test, ClientEnvironment.Publish })
            {
                w.AddByte((byte)environment);
                w.AddString("master." + environment);
                w.AddInt32(4530);
                w.AddInt32(5055);
                // The third port is 9090 plus the environment value and reads back as WSSPort:
                // 9092 for Publish.
                w.AddInt32(9090 + (int)environment);
                // Each name's position in this array fixes which UrlAddress property it lands in:
                // the first is GiftServerUrl, the sixth OpenGraphPaymentUrl, the eighth
                // ChatServerUrl and the ninth AssetBundleUrl.
                foreach (var name in new[] { "gift", "send", "receivers", "request", "og", "og-pay", "notify", "chat", "bundles" })
                    w.AddString(name + "." + environment);
            }

            var r = Wire.ReaderOf(w);
            Dictionary<ClientEnvironment, UrlAddress> addresses = UrlAddress.DeserializeDictionary(r);
            Wire.AssertAllRead(r);
            UrlAddress publish = addresses[ClientEnvironment.Publish];
            Assert.Equal("master.Publish", publish.MasterServer.IPAddress);
            // 5055 is the second Int32 after the address and is read as UDPPort.
            Assert.Equal(5055, publish.MasterServer.UDPPort);
            Assert.Equal(9092, publish.MasterServer.WSSPort);
            Assert.Equal("gift.Publish", publish.GiftServerUrl);
            Assert.Equal("og-pay.Publish", publish.OpenGraphPaymentUrl);
            Assert.Equal("bundles.Publish", publish.AssetBundleUrl);
            Assert.Equal("chat.Test", addresses[ClientEnvironment.Test].ChatServerUrl);
        }

        [Fact]
        public void ComplaintsWriteTheirReportTypeFirst()
        {
            var chat = new ChatComplaint { ComplaintReason = ComplaintReasons.Harassment, SenderUserID = "user-1", ReportedUserID = "user-2", ReportedAt = When, ReportContent = "rude words" };
            byte[] chatBytes = chat.Serialize();
            // Serialize puts the ReportType byte first, and Deserialize is given the whole array,
            // including that byte.
            Assert.Equal((byte)ReportTypes.ChatMessageReport, chatBytes[0]);
            var backChat = new ChatComplaint();
            backChat.Deserialize(new ByteStream(chatBytes));
            Assert.Equal(ComplaintReasons.Harassment, backChat.ComplaintReason);
            Assert.Equal("user-2", backChat.ReportedUserID);
            Assert.Equal(When, backChat.ReportedAt);
            Assert.Equal("rude words", backChat.ReportContent);

            var message = new MessageComplaint { SenderUserID = "user-1", ReportedUserID = "user-3", MessageID = "mail-7", ReportContent = "spam" };
            byte[] messageBytes = message.Serialize();
            Assert.Equal((byte)ReportTypes.MessageReport, messageBytes[0]);
            var backMessage = new MessageComplaint();
            backMessage.Deserialize(new ByteStream(messageBytes));
            Assert.Equal(ReportTypes.MessageReport, backMessage.ReportType);
            Assert.Equal("mail-7", backMessage.MessageID);
            Assert.Equal("spam", backMessage.ReportContent);
        }

        [Fact]
        public void PvPStandingsReadBackAloneAndInADictionary()
        {
            var gold = new UserPvPData { League = Leagues.Gold, Rank = 3, LongestWinStreak = 8, ConsecutiveLossCount = 1, LossCount = 4, MaxAchievedLeague = Leagues.Legendary, MaxAchievedRank = 1, LastPvpDate = When };
            // UserPvPData dictionary: an Int32 count, then per user an id string followed by that
            // user's serialized UserPvPData.
            var w = new ByteStream();
            w.AddInt32(2);
            w.AddString("user-1");
            w.AddBytes(gold.Serialize());
            w.AddString("user-2");
            w.AddBytes(new UserPvPData { League = Leagues.Bronze, WinCount = 2 }.Serialize());

            var r = Wire.ReaderOf(w);
            Dictionary<string, UserPvPData> standings = UserPvPData.DeserializeDictionary(r);
            Wire.AssertAllRead(r);
            UserPvPData back = standings["user-1"];
            Assert.Equal(Leagues.Gold, back.League);
            Assert.Equal(8, back.LongestWinStreak);
            Assert.Equal(1, back.ConsecutiveLossCount);
            Assert.Equal(Leagues.Legendary, back.MaxAchievedLeague);
            Assert.Equal(When, back.LastPvpDate);
            // Re-encoding the decoded entry must match the original, so the fields not asserted
            // one by one, such as Rank and LossCount, also survive the round trip.
            Assert.Equal(gold.Serialize(), back.Serialize());
            Assert.Equal(2, standings["user-2"].WinCount);
        }
    }
}
