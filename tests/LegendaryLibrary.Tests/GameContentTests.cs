/*
 * Checks the game-content readers against byte streams written field by field: the full settings
 * bundle, then standalone item, stage and skill-info dictionaries. Each test writes raw values in
 * reading order, reads them back and asserts chosen fields. It then requires the object's
 * Serialize to return the same bytes, which ties writer and reader to one layout. Dictionaries
 * here are an Int32 count and, per entry, a key before the value's own bytes, so ids appear twice.
 * Shortened copies show that a short stream throws IndexOutOfRangeException instead of yielding a
 * partial object.
 */
using System;
using System.Linq;
using LegendaryLibrary.Models.General;
using LegendaryLibrary.Models.General.AdSalesData;
using LegendaryLibrary.Models.General.AdSalesData.Enums;
using LegendaryLibrary.Models.General.CharacterData;
using LegendaryLibrary.Models.General.GameData;
using LegendaryLibrary.Models.General.ItemData;
using LegendaryLibrary.Models.General.MapData;
using LegendaryLibrary.Models.General.SkillData;
using LegendaryLibrary.Models.General.SocialData;
using LegendaryLibrary.Models.General.SpecialRewardBox;
using Xunit;

namespace LegendaryLibrary.Tests
{
    public class GameContentTests
    {
        /// <summary>
        /// A premium product's own bytes: its type again, after the dictionary key already written
        /// by the caller, then the store keys and prices. The assertions read FacebookPrices["USD"]
        /// as 5.49 and a single content entry with amount 500.
        /// </summary>
        private static void AddPremiumProductBase(ByteStream w, PremiumProductType type, string key)
        {
            w.AddByte((byte)type);
            w.AddString(key + ".apple");
            w.AddString(key + ".google");
            w.AddString(key + ".facebook");
            w.AddString(key + ".url");
            w.AddInt32(25);
            w.AddFloat(4.99f);
            w.AddInt32(2);
            w.AddInt32(1);
            w.AddString("USD");
            w.AddFloat(5.49f);
            w.AddInt32(1);
            w.AddInt32(500);
            w.AddByte((byte)GiftTypes.Crystal);
        }

        /// <summary>
        /// A skill under its own id as key; its level requirement is its id less ten.
        /// </summary>
        private static void AddSkill(ByteStream w, int id, string name, Skill.SkillTypes type)
        {
            // The first Int32 is the dictionary key, the second the skill's own id; for Whirlwind,
            // id 11, this gives LevelRequirement 11 - 10 = 1, as checked below.
            w.AddInt32(id);
            w.AddInt32(id);
            w.AddString(name);
            w.AddString(name + " description");
            w.AddByte((byte)type);
            w.AddFloat(6.5f);
            w.AddBoolean(false);
            w.AddBoolean(true);
            w.AddFloat(0f);
            w.AddInt32(id - 10);
        }

        [Fact]
        public void GameSettingsReadEveryPartAndWriteTheSameBytes()
        {
            var w = new ByteStream();
            // Two ad sales: key, ad type, provider.
            w.AddInt32(2);
            w.AddByte((byte)AdTypes.Video);
            w.AddByte((byte)AdTypes.Video);
            w.AddByte((byte)ProviderIds.UnityAds);
            w.AddByte((byte)AdTypes.Offerwall);
            w.AddByte((byte)AdTypes.Offerwall);
            w.AddByte((byte)ProviderIds.Fyber);
            // Three stats in turn become BaseStats, UpgradeStats and StatCoeffs. The assertions
            // take RangedResist as base plus 12 and MinDamage as base plus 1, so 200f gives 212f
            // and 300f gives 301f.
            Wire.AddStat(w, 100f);
            Wire.AddStat(w, 200f);
            Wire.AddStat(w, 300f);
            // One character with a gear item, a skill and an upgrade.
            w.AddInt32(1);
            // Key 1, then the character's own 1; the name is followed by the type byte and the
            // base stats from 10f, whose RangedResist is expected as 22f.
            w.AddInt32(1);
            w.AddInt32(1);
            w.AddString("Gladiator");
            w.AddByte((byte)CharacterTypes.Gladiator);
            Wire.AddStat(w, 10f);
            // One gear entry keyed by the Weapon byte, whose item id 501 is read back as
            // BaseGear[Weapon].ItemId.
            w.AddInt32(1);
            w.AddByte((byte)ItemTypes.Weapon);
            w.AddInt32(501);
            w.AddInt32(1);
            w.AddInt32(1);
            AddSkill(w, 11, "Whirlwind", Skill.SkillTypes.Mass);
            // 1000 is the character's price in gold; the 50 at the end of the upgrade is its price
            // in credit.
            w.AddInt32(1000);
            w.AddInt32(0);
            // Upgrades: a count of 1, key 2 and the upgrade's own 2, then its name and one Chest
            // gear entry with item 502.
            w.AddInt32(1);
            w.AddInt32(2);
            w.AddInt32(2);
            w.AddString("Veteran");
            w.AddInt32(1);
            w.AddByte((byte)ItemTypes.Chest);
            w.AddInt32(502);
            w.AddInt32(2);
            w.AddInt32(5000);
            w.AddInt32(50);
            // One enemy with a skill.
            w.AddInt32(1);
            // Enemy key and id 50; after the type byte come the race and class bytes, then the
            // stats and one skill.
            w.AddInt32(50);
            w.AddInt32(50);
            w.AddString("Yeti Chief");
            w.AddByte((byte)CharacterTypes.AI);
            w.AddByte((byte)Enemy.AIRaces.Yeti);
            w.AddByte((byte)Enemy.AIClasses.Boss);
            Wire.AddStat(w, 20f);
            w.AddInt32(1);
            AddSkill(w, 12, "Stomp", Skill.SkillTypes.Self);
            w.AddFloat(2.5f);
            // One wheel prize.
            w.AddInt32(1);
            // Prize key 3; of the two Int16 values, the second, 40, is read back as Point.
            w.AddInt32(3);
            w.AddByte((byte)WoFPrizeTypes.Gem);
            w.AddInt16(2);
            w.AddInt16(40);
            // The constants are read from a 512-byte blank buffer, given the values under test and
            // appended by their own Serialize, so this test does not spell out their layout field
            // by field.
            var constants = new GameServerConstants(new ByteStream(new byte[512]))
            {
                BattleAttackRangeMapScaleCoefficient = 1.5f,
                NormalDistributionChances = new[] { 10, 20, 70 },
                TeamBStartingHeroYPositions = new[] { 1f, 2f },
                VaultItemUpgradeGemChances = new[] { 0.25f },
                SpecialRewardRepickCost = 15
            };
            w.AddBytes(constants.Serialize());
            // A plain premium product and an exclusive one.
            w.AddInt32(2);
            w.AddByte((byte)PremiumProductType.Pack1);
            AddPremiumProductBase(w, PremiumProductType.Pack1, "pack1");
            w.AddByte((byte)PremiumProductType.Campaign1);
            AddPremiumProductBase(w, PremiumProductType.Campaign1, "campaign1");
            // Fields only the exclusive product has: 7 read back as ValidBeforeRegistrationDays,
            // two dates of which the second is EndDate, and the id "winter".
            w.AddInt32(7);
            w.AddDateTime(new DateTime(2026, 12, 1));
            w.AddDateTime(new DateTime(2026, 12, 31));
            w.AddString("winter");
            // One special reward info.
            w.AddInt32(1);
            // One reward info: play mode, tier, gift type, then an Int32 and two floats, the
            // second being RandomMaxValue.
            w.AddByte((byte)PlayModes.Survival);
            w.AddByte((byte)SpecialRewardBoxTiers.Tier3);
            w.AddByte((byte)GiftTypes.Gold);
            w.AddInt32(4);
            w.AddFloat(0.5f);
            w.AddFloat(1.5f);
            // This array is not part of the reward; it is the settings' ExperienceTable, the last
            // section written.
            w.AddInt32Array(new[] { 0, 100, 250 });

            byte[] bytes = w.ToArray();
            var r = new ByteStream(bytes);
            var settings = new GameSettings(r);
            Wire.AssertAllRead(r);

            Assert.Equal(ProviderIds.UnityAds, settings.AdSales[AdTypes.Video].ProviderId);
            Assert.Equal(AdTypes.Offerwall, settings.AdSales[AdTypes.Offerwall].AdType);
            Assert.Equal(ProviderIds.Fyber, settings.AdSales[AdTypes.Offerwall].ProviderId);
            Assert.Equal(100f, settings.BaseStats.HitPoints);
            Assert.Equal(212f, settings.UpgradeStats.RangedResist);
            Assert.Equal(301f, settings.StatCoeffs.MinDamage);

            Character gladiator = settings.Characters[1];
            Assert.Equal("Gladiator", gladiator.Name);
            Assert.Equal(22f, gladiator.BaseCharacterStats.RangedResist);
            Assert.Equal(501, gladiator.BaseGear[ItemTypes.Weapon].ItemId);
            Assert.Equal(Skill.SkillTypes.Mass, gladiator.CharacterSkills[11].SkillType);
            Assert.Equal(1, gladiator.CharacterSkills[11].LevelRequirement);
            Assert.Equal(1000, gladiator.Price.Gold);
            Assert.Equal("Veteran", gladiator.Upgrades[2].Name);
            Assert.Equal(502, gladiator.Upgrades[2].Gear[ItemTypes.Chest].ItemId);
            Assert.Equal(50, gladiator.Upgrades[2].Price.Credit);
            // Cut inside the base stats of the character, and after the name of the upgrade.
            Assert.Throws<IndexOutOfRangeException>(() => new Character(new ByteStream(gladiator.Serialize().Take(4 + 2 + 9 + 1 + 4).ToArray())));
            Assert.Throws<IndexOutOfRangeException>(() => new CharacterUpgrade(new ByteStream(gladiator.Upgrades[2].Serialize().Take(4 + 2 + 7 + 2).ToArray())));

            Enemy yeti = settings.Enemies[50];
            Assert.Equal(Enemy.AIRaces.Yeti, yeti.Race);
            Assert.Equal(Enemy.AIClasses.Boss, yeti.Class);
            Assert.Equal("Stomp", yeti.CharacterSkills[12].Name);
            Assert.Equal(2.5f, yeti.ThreatValue);

            Assert.Equal(WoFPrizeTypes.Gem, settings.WoFPrizes[3].Type);
            Assert.Equal(40, settings.WoFPrizes[3].Point);
            Assert.Equal(1.5f, settings.GameServerConstants.BattleAttackRangeMapScaleCoefficient);
            Assert.Equal(new[] { 10, 20, 70 }, settings.GameServerConstants.NormalDistributionChances);
            Assert.Equal(new[] { 1f, 2f }, settings.GameServerConstants.TeamBStartingHeroYPositions);
            Assert.Equal(15, settings.GameServerConstants.SpecialRewardRepickCost);

            // Types of 100 or more are exclusive products with their extra fields.
            PremiumProduct pack = settings.PremiumProducts[PremiumProductType.Pack1];
            // IsType rejects subclasses, so this fails if Pack1 were read as an exclusive product.
            Assert.IsType<PremiumProduct>(pack);
            Assert.Equal("pack1.google", pack.ItemKeyGoogle);
            Assert.Equal(5.49f, pack.FacebookPrices["USD"]);
            Assert.Equal(500, pack.Contents.Single().Amount);
            var campaign = Assert.IsType<ExclusivePremiumProduct>(settings.PremiumProducts[PremiumProductType.Campaign1]);
            Assert.Equal(7, campaign.ValidBeforeRegistrationDays);
            Assert.Equal(new DateTime(2026, 12, 31), campaign.EndDate);
            Assert.Equal("winter", campaign.ExclusiveProductID);

            SpecialRewardInfo reward = settings.SpecialRewards.Single();
            Assert.Equal(SpecialRewardBoxTiers.Tier3, reward.Tier);
            Assert.Equal(1.5f, reward.RandomMaxValue);
            Assert.Equal(new[] { 0, 100, 250 }, settings.ExperienceTable);

            // The re-serialized settings must equal the hand-written bytes exactly, including the
            // constants block that came from their own Serialize.
            Assert.Equal(bytes, settings.Serialize());
        }

        [Fact]
        public void ItemDictionaryReadsItsItems()
        {
            var w = new ByteStream();
            // Count 1 and key 501, then the item from its own id 501: name, description, character
            // type, a float, item type, 9 as ArmorSetId, 3, 150 as the gold price, 0, stats from
            // 1f and the item class.
            w.AddInt32(1);
            w.AddInt32(501);
            w.AddInt32(501);
            w.AddString("Bronze Sword");
            w.AddString("Sharp");
            w.AddByte((byte)CharacterTypes.Gladiator);
            w.AddFloat(0.1f);
            w.AddByte((byte)ItemTypes.Weapon);
            w.AddInt32(9);
            w.AddInt32(3);
            w.AddInt32(150);
            w.AddInt32(0);
            Wire.AddStat(w, 1f);
            w.AddByte((byte)ItemClasses.PvP);

            var r = Wire.ReaderOf(w);
            Item sword = Item.DeserializeDictionary(r)[501];
            Wire.AssertAllRead(r);
            Assert.Equal("Bronze Sword", sword.Name);
            Assert.Equal(ItemTypes.Weapon, sword.ItemType);
            Assert.Equal(9, sword.ArmorSetId);
            Assert.Equal(150, sword.Price.Gold);
            Assert.Equal(13f, sword.ItemStats.RangedResist);
            Assert.Equal(ItemClasses.PvP, sword.ItemClass);
            // Skip(8) drops the Int32 count and the Int32 key, leaving exactly the bytes the item
            // itself writes.
            Assert.Equal(w.ToArray().Skip(8), sword.Serialize());
            // A shortened copy of the item's bytes must throw instead of yielding a partial item.
            Assert.Throws<IndexOutOfRangeException>(() => new Item(Wire.AllButLast(sword.Serialize())));
        }

        [Fact]
        public void StageDictionaryReadsWavesEnemiesAndEveryModeMap()
        {
            var w = new ByteStream();
            // Count 1, key 3 and id 3, then name, description and map type.
            w.AddInt32(1);
            w.AddInt32(3);
            w.AddInt32(3);
            w.AddString("Dunes");
            w.AddString("Hot");
            w.AddByte((byte)MapTypes.Desert);
            // One wave with id 30 and one enemy entry: 50, 4, then 1500 read as CreateAfter; 20f
            // is the wave length.
            w.AddInt32(1);
            w.AddInt32(30);
            w.AddInt32(1);
            w.AddInt32(50);
            w.AddInt32(4);
            w.AddInt32(1500);
            w.AddFloat(20f);
            // Mode-keyed maps are each an Int32 count, then a mode byte and its value; the three
            // here are DropList, BaseExperienceRewards and StarPoints, whose value is an Int32
            // array.
            w.AddInt32(1);
            w.AddByte((byte)MapModes.Normal);
            w.AddInt32(2);
            w.AddInt32(1);
            w.AddByte((byte)MapModes.Heroic);
            w.AddInt32(120);
            w.AddInt32(1);
            w.AddByte((byte)MapModes.Legendary);
            w.AddInt32Array(new[] { 100, 200, 300 });
            // DroppableItemTypes is a plain list: a count of 2 and two item type bytes, with no
            // mode key.
            w.AddInt32(2);
            w.AddByte((byte)ItemTypes.Helmet);
            w.AddByte((byte)ItemTypes.Leg);
            // Two more mode-keyed maps close the stage: EstimatedStageDuration with 90 and
            // EnemyHardnessFactor with 1.25f.
            w.AddInt32(1);
            w.AddByte((byte)MapModes.Normal);
            w.AddInt32(90);
            w.AddInt32(1);
            w.AddByte((byte)MapModes.Heroic);
            w.AddFloat(1.25f);

            var r = Wire.ReaderOf(w);
            Stage stage = Stage.DeserializeDictionary(r)[3];
            Wire.AssertAllRead(r);
            Assert.Equal(MapTypes.Desert, stage.MapType);
            Wave wave = stage.Waves.Single();
            Assert.Equal(30, wave.WaveId);
            Assert.Equal(1500, wave.Enemies.Single().CreateAfter);
            Assert.Equal(20f, wave.WaveLength);
            Assert.Equal(2, stage.DropList[MapModes.Normal]);
            Assert.Equal(120, stage.BaseExperienceRewards[MapModes.Heroic]);
            Assert.Equal(new[] { 100, 200, 300 }, stage.StarPoints[MapModes.Legendary]);
            Assert.Equal(new[] { ItemTypes.Helmet, ItemTypes.Leg }, stage.DroppableItemTypes);
            Assert.Equal(90, stage.EstimatedStageDuration[MapModes.Normal]);
            Assert.Equal(1.25f, stage.EnemyHardnessFactor[MapModes.Heroic]);
            Assert.Equal(w.ToArray().Skip(8), stage.Serialize());
            Assert.Throws<IndexOutOfRangeException>(() => new Stage(Wire.AllButLast(stage.Serialize())));
            // Wave is read through a parameterless instance and Deserialize, and must also throw
            // on shortened bytes.
            Assert.Throws<IndexOutOfRangeException>(() => new Wave().Deserialize(Wire.AllButLast(wave.Serialize())));
        }

        [Fact]
        public void SkillInfoDictionaryReadsItsThreeTiers()
        {
            var w = new ByteStream();
            w.AddInt32(1);
            // Key 41, id 41, name and description, five booleans, then 250 read as
            // TimeToWaitBeforeExecution.
            w.AddInt32(41);
            w.AddInt32(41);
            w.AddString("Heal");
            w.AddString("Mends");
            w.AddBoolean(true);
            w.AddBoolean(false);
            w.AddBoolean(true);
            w.AddBoolean(false);
            w.AddBoolean(true);
            w.AddInt64(250);
            // No tier key is written: the three blocks of two floats, two Int64 and an Int32 fill
            // Tier1 to Tier3 by position. Tier 2 therefore has Duration 2 × 1000 = 2000, and Tier
            // 3 has RepeatCount 3.
            for (int tier = 1; tier <= 3; tier++)
            {
                w.AddFloat(tier * 1.5f);
                w.AddFloat(tier);
                w.AddInt64(tier * 1000);
                w.AddInt64(500);
                w.AddInt32(tier);
            }
            // Trailing Int64 after the tiers, read back as PreExecutionServerDelay.
            w.AddInt64(75);

            var r = Wire.ReaderOf(w);
            SkillInfo heal = SkillInfo.DeserializeDictionary(r)[41];
            Wire.AssertAllRead(r);
            Assert.Equal("Heal", heal.SkillName);
            Assert.True(heal.RepeatCountActive);
            Assert.Equal(250, heal.TimeToWaitBeforeExecution);
            Assert.Equal(1.5f, heal.SkillEffectsPerLevel[SkillTier.Tier1].EffectModifier1);
            Assert.Equal(2000, heal.SkillEffectsPerLevel[SkillTier.Tier2].Duration);
            Assert.Equal(3, heal.SkillEffectsPerLevel[SkillTier.Tier3].RepeatCount);
            Assert.Equal(75, heal.PreExecutionServerDelay);
            // Skip(8) again removes the count and key before comparing with the skill info's own
            // bytes.
            Assert.Equal(w.ToArray().Skip(8), heal.Serialize());
        }
    }
}
