/*
 * Six byte-backed item types numbered 0 to 5, Helmet first and Neck last.
 */
namespace LegendaryLibrary.Models.General.ItemData
{
    public enum ItemTypes : byte
    {
        Helmet,
        Chest,
        Hand,
        Leg,
        Weapon,
        Neck,
    }
}
