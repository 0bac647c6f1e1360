/*
 * Ten byte-sized guild flag shapes; member One has value 0 and Ten has value 9.
 */
namespace LegendaryLibrary.Models.Documents.Guild
{
    public enum GuildFlagTypes : byte
    {
        One,
        Two,
        Three,
        Four,
        Five,
        Six,
        Seven,
        Eight,
        Nine,
        Ten
    }
}
