namespace LegendaryLibrary.Models.General.AchievementsData
{
    /// <summary>
    /// Spend-money achievement. It adds the currency spent, as one byte, after the base fields.
    /// </summary>
    public sealed class SpendMoneyAchievement : BaseAchievement
    {
        public SpendMoneyAchievement(ByteStream bs)
        {
            Deserialize(bs);
        }

        public PaymentTypes PaymentType { get; set; }

        public override byte[] Serialize()
        {
            var bs = new ByteStream();
            bs.AddBytes(base.Serialize());
            bs.AddByte((byte)PaymentType);
            return bs.ToArray();
        }

        public override void Deserialize(ByteStream bs)
        {
            base.Deserialize(bs);
            PaymentType = (PaymentTypes)bs.GetByte();
        }
    }
}
