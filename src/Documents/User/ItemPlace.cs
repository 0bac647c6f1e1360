/*
 * Byte item location codes numbered from 1, so 0 matches no member.
 */
namespace LegendaryLibrary.Models.Documents.User
{
    public enum ItemPlace : byte
    {
        Inventory = 1,
        Gear = 2,
        UpgradeSlot = 3
    }
}
