/*
 * A byte-backed result whose default 0 is Defeat, with Victory as 1.
 */
namespace LegendaryLibrary.Models.General.Activity
{
    public enum DuelActivityResultTypes : byte
    {
        Defeat,
        Victory,
    }
}
