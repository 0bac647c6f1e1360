namespace LegendaryLibrary.Models.General.AchievementsData
{
    /// <summary>
    /// Recruit-a-hero achievement. It carries the base fields alone.
    /// </summary>
    public sealed class RecruitAHeroAchievement : BaseAchievement
    {
        public RecruitAHeroAchievement(ByteStream bs)
        {
            Deserialize(bs);
        }
    }
}
