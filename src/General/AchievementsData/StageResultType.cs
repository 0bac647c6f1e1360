/*
 * Three int-backed results whose default 0 is None, then Win 1 and Loose 2.
 */
namespace LegendaryLibrary.Models.General.AchievementsData
{
    public enum StageResultType
    {
        None,
        Win,
        Loose,
    }
}
