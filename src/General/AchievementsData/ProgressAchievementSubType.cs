/*
 * Five int-backed sub-types numbered 0 to 4 in declaration order, PvE first.
 */
namespace LegendaryLibrary.Models.General.AchievementsData
{
    public enum ProgressAchievementSubType
    {
        PvE,
        LevelComplete,
        NoDamage,
        LastStanding,
        PvP,
    }
}
