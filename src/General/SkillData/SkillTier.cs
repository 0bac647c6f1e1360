namespace LegendaryLibrary.Models.General.SkillData
{
    /// <summary>
    /// Starts at 1, so a default 0 is not a tier. Three is 3.
    /// </summary>
    public enum SkillTier : byte
    {
        One = 1,
        Two,
        Three,
    }
}
