/*
 * Object kinds for Facebook actions, int-backed 0 to 22; the members are lower-case, so their
 * ToString text is lower-case with underscores, such as pvp_battle.
 */
namespace LegendaryLibrary.Models.General.AchievementsData
{
    public enum FacebookAssociatedObjects
    {
        stage,
        enemy,
        level,
        armor,
        gold,
        crystal,
        continent,
        energy,
        hero,
        opponent,        
        pvp_battle,
        friend,
        battle,
        skill,
        wheel_of_fortune,
        arena,
        guild,
        wave,
        rank,
        quest,
        league,
        survival_battle,
        pve_battle,
    }
}
