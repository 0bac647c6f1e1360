/*
 * Byte-sized guild flag icon codes, numbered 0 to 9 in declaration order.
 */
namespace LegendaryLibrary.Models.Documents.Guild
{
    public enum GuildFlagIconTypes : byte
    {
        Anchor,
        Hand,
        Wing,
        Helmet,
        Paw,
        Shield,
        Sword,
        Victory,
        War,
        Warrior
    }
}
