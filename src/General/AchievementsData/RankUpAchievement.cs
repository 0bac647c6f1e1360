namespace LegendaryLibrary.Models.General.AchievementsData
{
    /// <summary>
    /// Rank-up achievement. It carries the base fields alone.
    /// </summary>
    public sealed class RankUpAchievement : BaseAchievement
    {
        public RankUpAchievement(ByteStream bs)
        {
            Deserialize(bs);
        }
    }
}
