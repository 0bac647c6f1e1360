/*
 * Four byte-backed tiers set explicitly from zero, so Tier1 is 0 and Tier4 is 3.
 */
namespace LegendaryLibrary.Models.General.SpecialRewardBox
{
    public enum SpecialRewardBoxTiers : byte
    {
        Tier1 = 0,
        Tier2 = 1,
        Tier3 = 2,
        Tier4 = 3,
    }
}
