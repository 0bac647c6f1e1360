/*
 * Base for reward payloads: holds the amount, gift type and source type, and leaves the byte
 * layout to each subclass.
 */
using LegendaryLibrary.Models.General.SocialData;

namespace LegendaryLibrary.Models.General.RewardData
{
    public abstract class RewardContent : IStreamable
    {
        public int Amount { get; set; }

        public GiftTypes RewardType { get; set; }

        public RewardSourceType SourceType { get; set; }
        
        public abstract byte[] Serialize();
        public abstract void Deserialize(ByteStream bs);
    }
}
