namespace LegendaryLibrary.Models.General.AchievementsData
{
    /// <summary>
    /// Survival achievement. It carries the base fields alone.
    /// </summary>
    public sealed class SurvivalAchievement : BaseAchievement
    {
        public SurvivalAchievement(ByteStream bs)
        {
            Deserialize(bs);
        }
    }
}
