/*
 * Byte-sized guild colour codes, numbered 0 to 15 in declaration order, so reordering members
 * changes their stored values.
 */
namespace LegendaryLibrary.Models.Documents.Guild
{
    public enum GuildColors : byte
    {
        Black,
        DarkBlue,
        DarkGreen,
        DarkBrown,
        Brown,
        DarkRed,
        DarkPurple,
        DarkPink,
        Grey,
        Blue,
        Green,
        White,
        Yellow,
        Red,
        Purple,
        Pink
    }
}
