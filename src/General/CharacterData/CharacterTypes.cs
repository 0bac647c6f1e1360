/*
 * Nine byte-backed character types from Gladiator = 1, so default 0 names none; AI is 9.
 */
namespace LegendaryLibrary.Models.General.CharacterData
{
    public enum CharacterTypes : byte
    {
        Gladiator = 1,
        Hunter,
        Paladin,
        Priest,
        SinLord,
        Wizard,
        Monk,
        Assassin,
        AI,
    }
}
