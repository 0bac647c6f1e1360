/*
 * Byte-backed product types in three blocks: offers and packs 0 to 7, campaigns 100 to 102, and
 * EventSpecial1 at 200.
 */
namespace LegendaryLibrary.Models.General.GameData
{
    public enum PremiumProductType : byte
    {
        SpecialOffer1,
        SpecialOffer2,

        Pack1,
        Pack2,
        Pack3,
        Pack4,
        Pack5,
        Pack6,

        Campaign1 = 100,
        Campaign2,
        Campaign3,

        EventSpecial1 = 200
    }
}
