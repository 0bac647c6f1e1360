/*
 * Byte change kinds: a new map record (0) or an unlocked achievement (1).
 */
namespace LegendaryLibrary.Models.General
{
    public enum OfflineChangeTypes : byte
    {
        MapNewRecord = 0,
        AchievementUnlocked = 1,
    }
}
