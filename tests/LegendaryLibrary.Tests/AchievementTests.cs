/*
 * Writes an achievement dictionary by hand, one entry for each of eleven kinds, and checks that
 * BaseAchievement.DeserializeDictionary builds every entry as its own subclass with its extra
 * fields. Each entry is the string key, then the shared fields from AddEntry, then any
 * kind-specific fields. The test finally requires SerializeDictionary to reproduce the written
 * bytes exactly.
 */
using System;
using System.Collections.Generic;
using LegendaryLibrary.Models.General;
using LegendaryLibrary.Models.General.AchievementsData;
using LegendaryLibrary.Models.General.CharacterData;
using LegendaryLibrary.Models.General.MapData;
using LegendaryLibrary.Models.General.SocialData;
using Xunit;

namespace LegendaryLibrary.Tests
{
    public class AchievementTests
    {
        /// <summary>
        /// Key, type byte and base fields; the Kill entry leaves its nullable strings null.
        /// </summary>
        private static void AddEntry(ByteStream w, AchievementType type)
        {
            bool nulls = type == AchievementType.Kill;
            // The dictionary key that the assertions look up; the same text is written again two
            // fields later as one of the base fields.
            w.AddString("ach-" + type);
            w.AddByte((byte)type);
            w.AddString(type + " description");
            w.AddString("ach-" + type);
            w.AddString(type + " name");
            w.AddInt32(10 + (int)type);
            w.AddByte((byte)type);
            w.AddBoolean(true);
            w.AddBoolean(false);
            w.AddInt32((int)type);
            w.AddNullableString(nulls ? null : "ach-first");
            w.AddInt32(100);
            w.AddByte((byte)GiftTypes.Gold);
            w.AddInt32(3);
            w.AddByte((byte)FacebookActionTypes.Unlock);
            w.AddByte((byte)FacebookAssociatedObjects.quest);
            w.AddNullableString(nulls ? null : "gc-" + type);
            w.AddNullableString(nulls ? null : "gp-" + type);
        }

        [Fact]
        public void DictionaryReadsEveryKindAsItsOwnClass()
        {
            var w = new ByteStream();
            // Entry count; it must equal the eleven AddEntry calls below, or reading stops early
            // or runs past the written bytes.
            w.AddInt32(11);
            AddEntry(w, AchievementType.Kill);
            w.AddByte((byte)Enemy.AIRaces.Werewolf);
            w.AddInt32(8);
            w.AddByte((byte)EnemyKillType.Boss);
            AddEntry(w, AchievementType.Progress);
            w.AddByte((byte)MapModes.Heroic);
            w.AddByte((byte)MapTypes.Forest);
            w.AddInt32(9);
            w.AddByte((byte)ProgressAchievementSubType.NoDamage);
            w.AddByte((byte)StageResultType.Win);
            w.AddByte((byte)StageResultSubType.Streak);
            w.AddByte((byte)CharacterTypes.Hunter);
            AddEntry(w, AchievementType.SpendMoney);
            w.AddByte((byte)PaymentTypes.Crystal);
            // HeroLevelUp and Gear share one class and the same three extra fields: an Int32, a
            // character type and an Int32. HeroLevelUp sets the last to 20, read back as
            // CharacterLevel; Gear sets the first to 2, read back as ArmorIndex.
            AddEntry(w, AchievementType.HeroLevelUp);
            w.AddInt32(0);
            w.AddByte((byte)CharacterTypes.Wizard);
            w.AddInt32(20);
            AddEntry(w, AchievementType.Gear);
            w.AddInt32(2);
            w.AddByte((byte)CharacterTypes.Paladin);
            w.AddInt32(0);
            AddEntry(w, AchievementType.LearnSkill);
            w.AddInt32(41);
            w.AddByte((byte)CharacterTypes.Priest);
            // These four kinds add nothing after the base fields, so the next key follows
            // directly.
            AddEntry(w, AchievementType.RankUp);
            AddEntry(w, AchievementType.RecruitAHero);
            AddEntry(w, AchievementType.UpgradeAnItem);
            AddEntry(w, AchievementType.Survival);
            AddEntry(w, AchievementType.Unlock);
            // The one extra byte of UnlockAchievement, read after the base fields as its sub type.
            w.AddByte((byte)UnlockAchievementSubType.LegendaryMode);

            var r = Wire.ReaderOf(w);
            Dictionary<string, BaseAchievement> achievements = BaseAchievement.DeserializeDictionary(r);
            Wire.AssertAllRead(r);

            // Assert.IsType demands the exact class, so an instance of the base or of another
            // subclass read for this key fails.
            var kill = Assert.IsType<KillAchievement>(achievements["ach-Kill"]);
            Assert.Equal(Enemy.AIRaces.Werewolf, kill.Race);
            Assert.Equal(8, kill.StageID);
            Assert.Equal(EnemyKillType.Boss, kill.IsBoss);
            // The nulls written by AddEntry for Kill must come back as null, not as empty strings.
            Assert.Null(kill.RequiredAchievementID);
            Assert.Null(kill.GameCenterID);
            Assert.Null(kill.GooglePlayGameServiceID);
            var progress = Assert.IsType<ProgressAchievement>(achievements["ach-Progress"]);
            Assert.Equal(MapTypes.Forest, progress.MapType);
            Assert.Equal(CharacterTypes.Hunter, progress.CharacterType);
            var spend = Assert.IsType<SpendMoneyAchievement>(achievements["ach-SpendMoney"]);
            Assert.Equal(PaymentTypes.Crystal, spend.PaymentType);
            Assert.Equal(20, Assert.IsType<HeroImprovementAchievement>(achievements["ach-HeroLevelUp"]).CharacterLevel);
            Assert.Equal(2, Assert.IsType<HeroImprovementAchievement>(achievements["ach-Gear"]).ArmorIndex);
            Assert.Equal(41, Assert.IsType<LearnSkillAchievement>(achievements["ach-LearnSkill"]).SkillID);
            Assert.IsType<RankUpAchievement>(achievements["ach-RankUp"]);
            Assert.IsType<RecruitAHeroAchievement>(achievements["ach-RecruitAHero"]);
            Assert.IsType<UpgradeAnItemAchievement>(achievements["ach-UpgradeAnItem"]);
            var survival = Assert.IsType<SurvivalAchievement>(achievements["ach-Survival"]);
            Assert.Equal("Survival name", survival.AchievementName);
            // Survival got the non-null strings, so these check the set form of the same fields.
            Assert.Equal("ach-first", survival.RequiredAchievementID);
            Assert.Equal("gp-Survival", survival.GooglePlayGameServiceID);
            Assert.Equal(FacebookAssociatedObjects.quest, survival.OpenGraphObjectInfo.FacebookAssociatedObject);
            var unlock = Assert.IsType<UnlockAchievement>(achievements["ach-Unlock"]);
            Assert.Equal(UnlockAchievementSubType.LegendaryMode, unlock.UnlockAchievementSubType);
            Assert.Equal(AchievementType.Unlock, unlock.AchievementType);
            Assert.Equal(20, unlock.AchievementPoint);

            // The written and re-serialized bytes must match in full, which ties the field order
            // and the count prefix to one layout on both sides.
            Assert.Equal(w.ToArray(), BaseAchievement.SerializeDictionary(achievements));
        }
    }
}
