/*
 * Three byte-backed item classes: Campaign 0, PvP 1 and Survival 2.
 */
namespace LegendaryLibrary.Models.General.ItemData
{
    public enum ItemClasses : byte
    {
        Campaign,
        PvP,
        Survival,
    }
}
