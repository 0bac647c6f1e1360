/*
 * Reward content from an offerwall source, written and read as one Int32 amount followed by two
 * bytes for the gift type and the source type.
 */
using LegendaryLibrary.Models.General.SocialData;
using System.Linq;

namespace LegendaryLibrary.Models.General.RewardData
{
    public class OfferwallRewardContent : RewardContent
    {
        /// <summary>
        /// Reward.Deserialize builds this when the source type is Offerwall, and it continues
        /// reading from that stream position.
        /// </summary>
        public OfferwallRewardContent(ByteStream bs)
        {
            Deserialize(bs);
        }

        public override byte[] Serialize()
        {
            ByteStream bs = new ByteStream();            
            bs.AddInt32(Amount);
            bs.AddByte((byte)RewardType);
            bs.AddByte((byte)SourceType);
            return bs.ToArray();
        }

        public sealed override void Deserialize(ByteStream bs)
        {            
            Amount = bs.GetInt32();
            RewardType = (GiftTypes)bs.GetByte();
            SourceType = (RewardSourceType)bs.GetByte();
        }
    }
}
