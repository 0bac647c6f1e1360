/*
 * Round-trip tests for the user document, a new hero, hero collections and hero summaries, plus
 * server constants, all through ByteStream. Each test builds an object, serializes it, reads the
 * bytes back with a fresh ByteStream and checks fields and byte-for-byte equality. Every record
 * must also throw IndexOutOfRangeException when it is short by even part of its data. The Wire
 * helpers supply the shared reader, truncation and fully-read checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LegendaryLibrary.Models.Documents.Guild;
using LegendaryLibrary.Models.Documents.User;
using LegendaryLibrary.Models.General;
using LegendaryLibrary.Models.General.CharacterData;
using LegendaryLibrary.Models.General.GameData;
using LegendaryLibrary.Models.General.ItemData;
using LegendaryLibrary.Models.General.MapData;
using Xunit;

namespace LegendaryLibrary.Tests
{
    public class UserDocumentTests
    {
        /// <summary>
        /// Builds a new Character on each call, so no test sees another's changes; its non-default
        /// stats (120 hit points, 0.25 ranged resist) are what the hero tests expect to read back.
        /// </summary>
        private static Character Priest()
        {
            return new Character
            {
                CharacterId = 4,
                Name = "Priest",
                CharacterType = CharacterTypes.Priest,
                BaseCharacterStats = new Stat { HitPoints = 120f, Armor = 3f, RangedResist = 0.25f }
            };
        }

        [Fact]
        public void UserDataReadsBackWhole()
        {
            // UserData is only made from bytes; an empty stream gives empty collections.
            var user = new UserData(new ByteStream(new byte[0]));
            user.UserId = "user-1";
            user.Name = "Aria";
            user.PlatformUserID = "fb-1";
            user.PvpData = new UserPvPData { League = Leagues.Gold, Rank = 2, WinCount = 9 };
            user.UserStore.AddRange(new[] { 11, 12 });
            // Stage scores nest a dictionary inside a dictionary, so this checks that the inner
            // map is written and read as well.
            user.StageScores[3] = new Dictionary<MapModes, int> { { MapModes.Normal, 500 }, { MapModes.Heroic, 300 } };
            user.Inventory[1] = new UserItem { ItemId = 70, Level = 2 };
            user.AchievementProgress["kill-10"] = 4;
            user.EternalFightScores[MapModes.Legendary] = 9000;
            user.EternalFightDurations[MapModes.Legendary] = 61;
            user.MaxAchievedEternalFightWaves[MapModes.Heroic] = 12;
            user.BlockList.Add("user-666");
            // The options are set to opposite values, so that swapping true and false on the wire
            // breaks the check on TapToMoveAndAttack.
            user.GameOptions[UserGameOptions.HealPad] = true;
            user.GameOptions[UserGameOptions.TapToMoveAndAttack] = false;
            user.GuildInfo = new UserGuildInfo { GuildID = "guild-1", GuildName = "Iron Wolves", GuildRank = GuildRanks.Admin };
            user.ItemUpgradeSlot = new ItemUpgradeSlot { ItemUpgradeType = ItemUpgradeTypes.Blessed, NotifID = "n-1" };
            user.UpgradeGemSlot = new UpgradeGemSlots { UpgradeGemType = UpgradeGemTypes.Tier2 };
            user.UpgradeGemSlot.UpgradeGemInventory[UpgradeGemTypes.Tier3] = 5;
            user.WoFFreeSpins = 3;
            user.LastLoggedOnIP = "client-host";

            // Everything is written once here; the same bytes are used for the read-back, the
            // equality check and the truncation check.
            byte[] bytes = user.Serialize();
            var back = new UserData(new ByteStream(bytes));

            Assert.Equal("Aria", back.Name);
            Assert.Equal(Leagues.Gold, back.PvpData.League);
            Assert.Equal(new List<int> { 11, 12 }, back.UserStore);
            Assert.Equal(300, back.StageScores[3][MapModes.Heroic]);
            Assert.Equal(70, back.Inventory[1].ItemId);
            Assert.Equal(4, back.AchievementProgress["kill-10"]);
            Assert.Equal(9000, back.EternalFightScores[MapModes.Legendary]);
            Assert.Equal(61, back.EternalFightDurations[MapModes.Legendary]);
            Assert.Equal(12, back.MaxAchievedEternalFightWaves[MapModes.Heroic]);
            Assert.Equal("user-666", back.BlockList.Single());
            Assert.False(back.GameOptions[UserGameOptions.TapToMoveAndAttack]);
            Assert.Equal(GuildRanks.Admin, back.GuildInfo.GuildRank);
            Assert.Equal(ItemUpgradeTypes.Blessed, back.ItemUpgradeSlot.ItemUpgradeType);
            Assert.Equal(5, back.UpgradeGemSlot.UpgradeGemInventory[UpgradeGemTypes.Tier3]);
            // Writing the read-back document again must give identical bytes, which pins field
            // order and the order of dictionary entries too.
            Assert.Equal(bytes, back.Serialize());
            // Losing only the final byte must make the reader fail instead of padding or skipping
            // the missing data.
            Assert.Throws<IndexOutOfRangeException>(() => new UserData(Wire.AllButLast(bytes)));

            // The options part, on its own, is the same bytes as inside the document.
            byte[] tail = UserData.SerializeUserOptions(user.GameOptions)
                .Concat(user.GuildInfo.Serialize())
                .Concat(user.ItemUpgradeSlot.Serialize())
                .Concat(user.UpgradeGemSlot.Serialize()).ToArray();
            // The options, guild info, item upgrade slot and gem slot must be the last fields, in
            // that order, or this suffix does not match.
            Assert.Equal(tail, bytes.Skip(bytes.Length - tail.Length));
        }

        [Fact]
        public void NewHeroCarriesTheGivenNameAndItsStartingValues()
        {
            var hero = new Hero(Priest(), "Sir Bob");
            var back = new Hero(new ByteStream(hero.Serialize()));

            Assert.Equal("Sir Bob", back.CustomName);
            Assert.Equal(4, back.CharacterId);
            Assert.Equal(1, back.Level);
            Assert.Equal(0, back.Experience);
            Assert.False(back.IsOnParty);
            Assert.Equal(120f, back.CharacterStats.HitPoints);
            Assert.Equal(0.25f, back.CharacterStats.RangedResist);
            // A new hero already has one spent-skill entry, key 4 with value 1; 4 is the same
            // number as Priest's CharacterId.
            Assert.Equal(new Dictionary<int, int> { { 4, 1 } }, back.SpentSkillPoints);
            Assert.Equal(0, back.UnspentSkillPoints);
            Assert.Empty(back.Gear);
            Assert.Empty(back.Inventory);
            Assert.Equal(0, back.SkillResetCount);
        }

        [Fact]
        public void HeroesReadBackAloneInDictionariesAndAsSummaries()
        {
            // Each field is set away from its starting value so the summary and round trip can
            // tell that it was really written.
            var hero = new Hero(Priest(), "Sir Bob") { Level = 7, Experience = 950, IsOnParty = true, UnspentSkillPoints = 2, SkillResetCount = 1 };
            hero.Gear[ItemTypes.Weapon] = new UserItem { ItemId = 31, Level = 4 };
            hero.Gear[ItemTypes.Neck] = new UserItem { ItemId = 32, Level = 1 };
            hero.SpentSkillPoints[41] = 3;
            hero.Inventory[5] = new UserItem { ItemId = 33, Level = 2 };
            var other = new Hero(Priest(), "Lady Jane");

            // Writes the collection layout by hand: an entry count of 1, then the string key, then
            // the bytes of the inner dictionary of two heroes.
            var w = new ByteStream();
            w.AddInt32(1);
            w.AddString("realm-a");
            w.AddBytes(Hero.SerializeDictionary(new Dictionary<int, Hero> { { 7, hero }, { 8, other } }));
            var r = Wire.ReaderOf(w);
            var collection = Hero.DeserializeDictionaryCollection(r);
            // Shows the collection reader used up exactly the bytes written and read nothing past
            // them.
            Wire.AssertAllRead(r);

            Hero back = collection["realm-a"][7];
            Assert.Equal("Lady Jane", collection["realm-a"][8].CustomName);
            Assert.Equal(31, back.Gear[ItemTypes.Weapon].ItemId);
            Assert.Equal(3, back.SpentSkillPoints[41]);
            Assert.Equal(2, back.Inventory[5].Level);
            // Comparing the re-serialized bytes also covers the fields not checked one by one.
            Assert.Equal(hero.Serialize(), back.Serialize());

            // A summary reads the hero's leading fields and gear from the hero's own bytes.
            var summary = new HeroSummary(new ByteStream(hero.Serialize()));
            Assert.Equal("Sir Bob", summary.CustomName);
            Assert.Equal(7, summary.Level);
            Assert.Equal(950, summary.Experience);
            Assert.True(summary.IsOnParty);
            Assert.Equal(4, summary.Gear[ItemTypes.Weapon].Level);
            Assert.Equal(32, summary.Gear[ItemTypes.Neck].ItemId);
        }

        [Fact]
        public void TruncatedStreamThrowsFromHeroAndServerConstants()
        {
            var hero = new Hero(Priest(), "Sir Bob");
            byte[] bytes = hero.Serialize();
            // Cut inside the stats, after the id, name, level, experience, party flag and gear count.
            Assert.Throws<IndexOutOfRangeException>(() => new Hero(new ByteStream(bytes.Take(4 + 2 + 7 + 4 + 4 + 1 + 4 + 6).ToArray())));

            // The 512-byte zero buffer only gives a record to start from; truncation uses its
            // re-serialized bytes, so the cut falls exactly one byte before the real end.
            var constants = new GameServerConstants(new ByteStream(new byte[512]));
            byte[] constantBytes = constants.Serialize();
            Assert.Throws<IndexOutOfRangeException>(() => new GameServerConstants(Wire.AllButLast(constantBytes)));
        }
    }
}
