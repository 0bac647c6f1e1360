/*
 * Reward holding only the three base fields, Amount, the reward type byte and the source type
 * byte, in the same order that opens UserRewardContent's layout. The only constructor reads from a
 * stream.
 */
using LegendaryLibrary.Models.General;
using LegendaryLibrary.Models.General.RewardData;
using LegendaryLibrary.Models.General.SocialData;
using System.Linq;

namespace LegendaryLibrary.Models.General.RewardData
{
    public class VideoRewardContent : RewardContent
    {
        public VideoRewardContent(ByteStream bs)
        {
            Deserialize(bs);
        }

        public override byte[] Serialize()
        {
            var bs = new ByteStream();
            bs.AddInt32(Amount);
            bs.AddByte((byte)RewardType);
            bs.AddByte((byte)SourceType);
            return bs.ToArray();
        }

        /// <summary>
        /// Reads exactly the three values Serialize writes and nothing more, so the next record
        /// starts right after the source type byte.
        /// </summary>
        public sealed override void Deserialize(ByteStream bs)
        {
            Amount = bs.GetInt32();
            RewardType = (GiftTypes)bs.GetByte();
            SourceType = (RewardSourceType)bs.GetByte();
        }
    }
}
