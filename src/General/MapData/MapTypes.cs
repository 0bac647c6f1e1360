/*
 * Byte-backed map types Desert 1 to Forest 5, with Eternal set apart at 0x64, which is 100.
 */
namespace LegendaryLibrary.Models.General.MapData
{
    public enum MapTypes : byte
    {
        Desert = 1,
        Temple,
        IceWorld,
        Graveyard,
        Forest,

        Eternal = 0x64,
    }
}
