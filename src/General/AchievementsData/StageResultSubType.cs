/*
 * Two int-backed sub-types, Regular = 0 and Streak = 1, so default is Regular.
 */
namespace LegendaryLibrary.Models.General.AchievementsData
{
    public enum StageResultSubType
    {
        Regular,
        Streak,
    }
}
