/*
 * A byte-backed state whose default 0 is Pending, then Accepted 1 and Declined 2.
 */
namespace LegendaryLibrary.Models.General.Activity
{
    public enum GuildMemberActivityResultTypes : byte
    {
        Pending,
        Accepted,
        Declined,
    }
}
