/*
 * Ten byte-backed guild member activity kinds numbered 0 to 9 by declaration order, so inserting
 * or reordering members changes the stored numbers.
 */
namespace LegendaryLibrary.Models.General.Activity
{
    public enum GuildMemberActivityTypes : byte
    {
        Invitation,
        RequestInvitation,
        InvitationDeclinedByPlayer,
        RequestInviteDeclinedByGuild,
        InvitationAcceptedByPlayer,
        AllowedIn,
        Join,
        Leave,
        KickedOut,
        RankChange,
    }
}
