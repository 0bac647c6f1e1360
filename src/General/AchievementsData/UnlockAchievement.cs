namespace LegendaryLibrary.Models.General.AchievementsData
{
    /// <summary>
    /// Unlock achievement. It adds what is unlocked, as one byte, after the base fields.
    /// </summary>
    public sealed class UnlockAchievement : BaseAchievement
    {
        public UnlockAchievement(ByteStream bs)
        {
            Deserialize(bs);
        }

        public UnlockAchievementSubType UnlockAchievementSubType { get; set; }

        public override byte[] Serialize()
        {
            var bs = new ByteStream();
            bs.AddBytes(base.Serialize());
            bs.AddByte((byte)UnlockAchievementSubType);
            return bs.ToArray();
        }

        public override void Deserialize(ByteStream bs)
        {
            base.Deserialize(bs);
            UnlockAchievementSubType = (UnlockAchievementSubType)bs.GetByte();
        }
    }
}
