/*
 * Gift reward that adds a sender's profile summary and an expiry time to the base reward fields.
 * The first constructor always makes an energy reward, while the stream constructor takes every
 * field from the wire. Serialize and Deserialize mirror one layout: Amount, the reward type byte,
 * the source type byte, the embedded summary, then ExpiresAt.
 */
using LegendaryLibrary.Models.General;
using LegendaryLibrary.Models.General.ProfileData;
using LegendaryLibrary.Models.General.RewardData;
using LegendaryLibrary.Models.General.SocialData;
using System;
using System.Linq;

namespace LegendaryLibrary.Models.General.RewardData
{
    public class UserRewardContent : RewardContent
    {

        public UserRewardContent(int amount, bool isGuildGift, ProfileSummary summary, DateTime expireDate)
        {
            Amount = amount;
            RewardType = GiftTypes.Energy;
            // A guild gift maps to GuildSupportGift, anything else to FbPrivateGift.
            SourceType = isGuildGift ? RewardSourceType.GuildSupportGift : RewardSourceType.FbPrivateGift;
            SenderSummary = summary;
            ExpiresAt = expireDate;
        }

        public UserRewardContent(ByteStream bs)
        {
            Deserialize(bs);
        }

        public ProfileSummary SenderSummary { get; set; }
        public DateTime ExpiresAt { get; set; }

        public sealed override byte[] Serialize()
        {
            var bs = new ByteStream();
            bs.AddInt32(Amount);
            bs.AddByte((byte)RewardType);
            bs.AddByte((byte)SourceType);
            // SenderSummary must be non-null here; its bytes are inlined, and Deserialize reads
            // them back through the ProfileSummary stream constructor.
            bs.AddBytes(SenderSummary.Serialize());
            bs.AddDateTime(ExpiresAt);

            return bs.ToArray();
        }

        public sealed override void Deserialize(ByteStream bs)
        {
            Amount = bs.GetInt32();
            RewardType = (GiftTypes)bs.GetByte();
            SourceType = (RewardSourceType)bs.GetByte();
            SenderSummary = new ProfileSummary(bs);
            ExpiresAt = bs.GetDateTime();
        }
    }
}
