/*
 * Action kinds named in Facebook terms, int-backed from 0 in declaration order; Hire, after the
 * blank line, is 9, and Play is 20.
 */
namespace LegendaryLibrary.Models.General.AchievementsData
{
    public enum FacebookActionTypes
    {
        Kill,
        Win,
        Reach,
        Equip,
        Spend,
        Complete,
        Send,
        Claim,
        Askfor,

        Hire,
        Upgrade,
        Beat,
        Score_Higher_Than,
        Overtake,
        Survive,
        Learn,
        Recruit,
        Unlock,
        ClimbUp,
        Lose,
        Play
    }
}
