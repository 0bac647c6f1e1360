/*
 * Byte league codes spaced in steps of five, from 5 to 20.
 */
namespace LegendaryLibrary.Models.Documents.User
{
    public enum Leagues : byte
    {
        Bronze = 5,
        Silver = 10,
        Gold = 15,
        Legendary = 20
    }
}
