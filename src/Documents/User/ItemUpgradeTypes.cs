/*
 * Byte upgrade states; the two finished outcomes take the top values 254 and 255.
 */
namespace LegendaryLibrary.Models.Documents.User
{
    public enum ItemUpgradeTypes : byte
    {
        Normal = 0,
        Blessed = 1,

        FinishedFail = 254, // 11111110
        FinishedSuccess = 255 // 11111111
    }
}
