/*
 * Byte prize kinds spaced in steps of five, from 5 to 25.
 */
namespace LegendaryLibrary.Models.General
{
    public enum WoFPrizeTypes : byte
    {
        Spin = 5,
        Currency = 10,
        PremiumCurrency = 15,
        Energy = 20,
        Gem = 25
    }
}
