/*
 * Byte payment kinds starting at 1, so 0 matches no member.
 */
namespace LegendaryLibrary.Models.General
{
    public enum PaymentTypes : byte
    {
        Gold = 1,         
        Crystal = 2,             
        VideoAd = 3
    }
}
