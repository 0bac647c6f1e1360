/*
 * Byte gem tiers where 0 means empty and 1 to 3 are the tiers.
 */
namespace LegendaryLibrary.Models.Documents.User
{
    public enum UpgradeGemTypes : byte
    {
        Empty = 0,
        Tier1 = 1,
        Tier2 = 2,
        Tier3 = 3
    }
}
