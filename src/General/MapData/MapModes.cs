/*
 * Four byte-backed map modes whose default 0 is None, up to Legendary at 3.
 */
namespace LegendaryLibrary.Models.General.MapData
{
    public enum MapModes : byte
    {
        None,
        Normal,
        Heroic,
        Legendary,
    }
}
