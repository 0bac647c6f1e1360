/*
 * Six byte-backed notification kinds numbered 0 to 5, so the default is Activity.
 */
namespace LegendaryLibrary.Models.General.Notifications
{
    public enum InGameNotificationTypes : byte
    {
        Activity,
        Mail,
        FriendGiftRequest,
        FriendGiftReceived,
        AutoclaimedReward,
        TextOnly,
    }
}
