/*
 * Five Facebook request kinds, int-backed 0 to 4 in declaration order.
 */
namespace LegendaryLibrary.Models.General.AchievementsData
{
    public enum FacebookRequestTypes
    {
        SendAnEnergy,
        SendALife,
        AskforEnergy,
        ClaimAnEnergy,
        SendInvitation,
    }
}
