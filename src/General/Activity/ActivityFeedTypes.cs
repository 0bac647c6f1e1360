/*
 * Six byte-backed feed kinds numbered 0 to 5, from Duel to GuildGift.
 */
namespace LegendaryLibrary.Models.General.Activity
{
    public enum ActivityFeedTypes : byte
    {
        Duel,
        FriendRequest,
        GuildMember,
        GuildBattle,
        GuildFeature,
        GuildGift,
    }
}
