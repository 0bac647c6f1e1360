/*
 * Represents one reward addressed to a receiver, with its claim status, its source type and, for
 * some sources, a typed content payload. Serialize writes the fixed fields, then writes the
 * content bytes only for five source types. Deserialize reads the source-type byte and uses it to
 * pick which RewardContent subclass parses the rest, so the write condition and the read branches
 * must list the same types. DeserializeList reads a counted run of rewards from one stream.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace LegendaryLibrary.Models.General.RewardData
{
    public class Reward : IStreamable
    {
        /// <summary>
        /// Leaves every field at its default; Content stays null.
        /// </summary>
        public Reward()
        {

        }

        public Reward(ByteStream bs)
        {
            Deserialize(bs);
        }

        public string RewardID { get; set; }

        public string ReceiverServerID { get; set; }

        public string ReceiverID { get; set; }

        public DateTime ClaimedAt { get; set; }

        public bool IsClaimed { get; set; }

        public RewardSourceType SourceType { get; set; }

        public RewardContent Content { get; set; }
        
        public byte[] Serialize()
        {
            ByteStream bs = new ByteStream();
            bs.AddString(RewardID);
            bs.AddString(ReceiverServerID);
            bs.AddString(ReceiverID);
            bs.AddDateTime(ClaimedAt);
            bs.AddBoolean(IsClaimed);
            bs.AddByte((byte)SourceType);
            // Only the source types that Deserialize reads content for write it; the others carry none.
            if (SourceType == RewardSourceType.Offerwall || SourceType == RewardSourceType.Video || SourceType == RewardSourceType.RetentionGift
                || SourceType == RewardSourceType.GuildSupportGift || SourceType == RewardSourceType.FbPrivateGift)
            {
                // Content must be non-null for these source types, because its Serialize is called
                // directly.
                bs.AddBytes(Content.Serialize());
            }
            return bs.ToArray();
        }

        public void Deserialize(ByteStream bs)
        {      
            RewardID = bs.GetString();
            ReceiverServerID = bs.GetString();
            ReceiverID = bs.GetString();
            ClaimedAt = bs.GetDateTime();
            IsClaimed = bs.GetBoolean();
            // The source type read here decides whether any content bytes follow for this reward.
            SourceType = (RewardSourceType)bs.GetByte();
            if (SourceType == RewardSourceType.Offerwall)
            {
                Content = new OfferwallRewardContent(bs);
            }
            else if(SourceType == RewardSourceType.Video)
            {
                Content = new VideoRewardContent(bs);
            }
            else if(SourceType == RewardSourceType.RetentionGift)
            {
                Content = new RetentionRewardContent(bs);
            }
            else if(SourceType == RewardSourceType.GuildSupportGift || SourceType == RewardSourceType.FbPrivateGift)
            {
                // GuildSupportGift and FbPrivateGift share the UserRewardContent layout.
                Content = new UserRewardContent(bs);
            }
            else
            {
                // Other source types carry no content, matching Serialize, which writes none for
                // them.
                Content = null;
            }
        }

        /// <summary>
        /// Reads an Int32 count and then that many rewards from the shared stream; zero or a
        /// negative count gives an empty list.
        /// </summary>
        public static List<Reward> DeserializeList(ByteStream bs)
        {
            int count = bs.GetInt32();
            List<Reward> rewards = new List<Reward>();
            for(int rewardIndex = 0; rewardIndex < count; rewardIndex++)
            {
                rewards.Add(new Reward(bs));
            }
            return rewards;
        }
    }
}
