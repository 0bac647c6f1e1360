/*
 * Int-backed achievement categories numbered 0 to 10 in declaration order, so inserting a member
 * shifts every later value.
 */
using System;

namespace LegendaryLibrary.Models.General.AchievementsData
{
    public enum AchievementType
    {
        Kill,
        Progress,
        SpendMoney,
        HeroLevelUp,
        Gear,
        LearnSkill,
        RankUp,
        RecruitAHero,
        UpgradeAnItem,
        Survival,
        Unlock,
    }
}
