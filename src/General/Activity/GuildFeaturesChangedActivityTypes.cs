/*
 * Three byte-backed change kinds: Visuals 0, Description 1 and Privacy 2.
 */
namespace LegendaryLibrary.Models.General.Activity
{
    public enum GuildFeaturesChangedActivityTypes : byte
    {
        Visuals,
        Description,
        Privacy,
    }
}
