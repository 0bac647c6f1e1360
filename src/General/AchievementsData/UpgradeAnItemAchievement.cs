namespace LegendaryLibrary.Models.General.AchievementsData
{
    /// <summary>
    /// Upgrade-an-item achievement. It carries the base fields alone.
    /// </summary>
    public sealed class UpgradeAnItemAchievement : BaseAchievement
    {
        public UpgradeAnItemAchievement(ByteStream bs)
        {
            Deserialize(bs);
        }
    }
}
