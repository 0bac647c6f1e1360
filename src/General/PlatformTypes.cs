/*
 * Byte platform codes 0 to 4, with Unknown set apart at the top value 255.
 */
namespace LegendaryLibrary.Models.General
{
    public enum PlatformTypes : byte
    {
        StandAlone = 0,
        Facebook = 1,
        FacebookCanvas = 2,
        Browser = 3,
        Guest = 4,
        Unknown = 255
    }
}
