/*
 * Reward box holding a list of Gift entries plus its tier and play mode. The stream carries the
 * gift count, each gift's amount and type, then the tier byte and the play mode byte; Serialize
 * and Deserialize keep that order.
 */
using LegendaryLibrary.Models.General.GameData;
using LegendaryLibrary.Models.General.SocialData;
using LegendaryLibrary.Models.General.SpecialRewardBox;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LegendaryLibrary.Models.General.SpecialRewardBox
{
    public class SpecialRewardBox : IStreamable
    {
        public SpecialRewardBox(ByteStream bs)
        {
            Deserialize(bs);
        }

        public List<Gift> SpecialRewards { get; set; }
        public SpecialRewardBoxTiers SpecialRewardBoxTier { get; set; }
        public PlayModes PlayMode { get; set; }

        public byte[] Serialize()
        {
            var byteStream = new ByteStream();

            // SpecialRewards must be non-null; an empty list writes a count of 0 and no gifts.
            byteStream.AddInt32(SpecialRewards.Count);
            foreach (Gift gift in SpecialRewards)
            {
                byteStream.AddBytes(gift.Serialize());
            }

            byteStream.AddByte((Byte)SpecialRewardBoxTier);
            byteStream.AddByte((Byte)PlayMode);

            return byteStream.ToArray();
        }
        public void Deserialize(ByteStream bs)
        {
            var rewardCount = bs.GetInt32();
            // Deserialize always builds a new list, so gifts held before the call are discarded.
            SpecialRewards = new List<Gift>();
            for (int i = 0; i < rewardCount; i++)
            {
                SpecialRewards.Add(new Gift(bs));
            }
            SpecialRewardBoxTier = (SpecialRewardBoxTiers)bs.GetByte();
            PlayMode = (PlayModes)bs.GetByte();
        }
    }
}
