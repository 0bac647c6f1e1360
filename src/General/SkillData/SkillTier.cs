namespace LegendaryLibrary.Models.General.SkillData
{
    /// <summary>
    /// Starts at 1, so a default 0 is not a tier. Tier3 is 3.
    /// </summary>
    public enum SkillTier : byte
    {
        Tier1 = 1,
        Tier2,
        Tier3,
    }
}
