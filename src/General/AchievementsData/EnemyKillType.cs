/*
 * Splits kills into non-boss (0) and boss (1) for achievements.
 */
namespace LegendaryLibrary.Models.General.AchievementsData
{
    public enum EnemyKillType
    {
        NotBoss,
        Boss
    }
}
