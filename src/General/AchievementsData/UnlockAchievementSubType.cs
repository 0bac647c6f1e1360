/*
 * Six int-backed unlock sub-types numbered 0 to 5 in order, Wof first.
 */
namespace LegendaryLibrary.Models.General.AchievementsData
{
    public enum UnlockAchievementSubType
    {
        Wof,
        Arena,
        Guild,
        Survival,
        HeroicMode,
        LegendaryMode,
    }
}
