/*
 * A byte-backed choice whose default 0 is PvPStat, with PvEStat as 1.
 */
namespace LegendaryLibrary.Models.General.ProfileData
{
    public enum StatUpdateType : byte
    {
        PvPStat,
        PvEStat
    }
}
