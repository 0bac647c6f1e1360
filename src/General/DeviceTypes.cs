/*
 * Byte device codes grouped by hundreds: Android at 0 to 20, iOS at 100 to 120, Browser and Canvas
 * at 200 and 210.
 */
namespace LegendaryLibrary.Models.General
{
    public enum DeviceTypes : byte
    {
        Android = 0,
        AndroidPhone = 10,
        AndroidTablet = 20,
        IOS = 100,
        IOSPhone = 110,
        IOSTablet = 120,
        Browser = 200,
        Canvas = 210,
    }
}
