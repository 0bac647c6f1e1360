/*
 * Byte guild ranks with gaps in their values: Peon 0, Moderator 1, Admin 10.
 */
namespace LegendaryLibrary.Models.Documents.Guild
{
    public enum GuildRanks : byte
    {
        Peon = 0,
        Moderator = 1,
        Admin = 10
    }
}
