/*
 * Byte environment codes 0 to 3; UrlAddress uses them as dictionary keys.
 */
namespace LegendaryLibrary.Models.General
{
    public enum ClientEnvironment : byte
    {
        Test,
        Develop,
        Publish,
        Prerelease
    }
}
