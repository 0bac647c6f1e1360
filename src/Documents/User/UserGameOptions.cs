/*
 * Byte option indexes 0 to 2; the trailing Count equals 3, the number of options.
 */
namespace LegendaryLibrary.Models.Documents.User
{
    public enum UserGameOptions : byte
    {
        HealPad = 0,
        AvatarPanel = 1,
        TapToMoveAndAttack = 2,

        Count
    }
}
