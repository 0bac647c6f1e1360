/*
 * Six byte-backed gift kinds numbered 0 to 5, Energy first and SpecialBoxShuffle last.
 */
namespace LegendaryLibrary.Models.General.SocialData
{
    public enum GiftTypes : byte
    {
        Energy,
        Crystal,
        Gold,
        UpgradeGem,
        Item,
        SpecialBoxShuffle
    }
}
