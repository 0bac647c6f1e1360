/*
 * Reward setting for a play mode and box tier: the gift type, an amount multiplier and a float
 * range. Each record is three enum bytes, one Int32 and two floats, in that order. SerializeList
 * and DeserializeList wrap records in a count-prefixed list, so bytes from the first can be read
 * by the second.
 */
using LegendaryLibrary.Models.General.GameData;
using LegendaryLibrary.Models.General.SocialData;
using LegendaryLibrary.Models.General.SpecialRewardBox;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LegendaryLibrary.Models.General.SpecialRewardBox
{
    public class SpecialRewardInfo : IStreamable
    {
        public SpecialRewardInfo(ByteStream bs)
        {
            Deserialize(bs);
        }

        public PlayModes PlayMode { get; set; }
        public SpecialRewardBoxTiers Tier { get; set; }
        public GiftTypes GiftType { get; set; }
        public int AmountMultiplier { get; set; }
        public float RandomMinValue { get; set; }
        public float RandomMaxValue { get; set; }

        public byte[] Serialize()
        {
            var byteStream = new ByteStream();

            byteStream.AddByte((Byte)PlayMode);
            byteStream.AddByte((Byte)Tier);
            byteStream.AddByte((Byte)GiftType);
            byteStream.AddInt32(AmountMultiplier);
            byteStream.AddFloat(RandomMinValue);
            byteStream.AddFloat(RandomMaxValue);

            return byteStream.ToArray();
        }
        public void Deserialize(ByteStream bs)
        {
            PlayMode = (PlayModes)bs.GetByte();
            Tier = (SpecialRewardBoxTiers)bs.GetByte();
            GiftType = (GiftTypes)bs.GetByte();
            AmountMultiplier = bs.GetInt32();
            RandomMinValue = bs.GetFloat();
            RandomMaxValue = bs.GetFloat();
        }

        #region Additional Methods

        /// <summary>
        /// Serialize a list of SpecialRewardInfo to send it to the server
        /// </summary>
        public static byte[] SerializeList(List<SpecialRewardInfo> specialRewardInfoList)
        {
            ByteStream bs = new ByteStream();

            // Only the count is prefixed; records follow with no keys or separators, so each
            // reader must consume exactly one record's worth.
            bs.AddInt32(specialRewardInfoList.Count);

            foreach (SpecialRewardInfo srInfo in specialRewardInfoList)
            {
                bs.AddBytes(srInfo.Serialize());
            }            

            return bs.ToArray();
        }

        /// <summary>
        /// Deserialize a list of SpecialRewardInfo from the server
        /// </summary>
        public static List<SpecialRewardInfo> DeserializeList(ByteStream bs)
        {
            var result = new List<SpecialRewardInfo>();

            // A count of 0 or less skips the loop and returns an empty list.
            Int32 itemCount = bs.GetInt32();

            for (int i = 0; i < itemCount; i++)
            {
                // Each constructor call reads one full record and leaves the stream at the next
                // one.
                result.Add(new SpecialRewardInfo(bs));                
            }

            return result;
        }

        #endregion
    }
}
