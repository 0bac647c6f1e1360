/*
 * Five byte-backed play modes numbered 0 to 4, so the default is PvE.
 */
namespace LegendaryLibrary.Models.General.GameData
{
    public enum PlayModes : byte
    {
        PvE,
        PvP,
        Survival,
        WorldBoss,
        Guild,
    }
}
