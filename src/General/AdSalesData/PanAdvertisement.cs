using System;
using System.Collections.Generic;
using LegendaryLibrary.Models.General.AdSalesData.Enums;

namespace LegendaryLibrary.Models.General.AdSalesData
{
    /// <summary>
    /// One ad sale: the ad type and the provider that serves it, one byte each.
    /// </summary>
    public class PanAdvertisement : IStreamable
    {
        public PanAdvertisement(ByteStream bs)
        {
            Deserialize(bs);
        }

        public AdTypes AdType { get; set; }
        public ProviderIds ProviderId { get; set; }

        public byte[] Serialize()
        {
            var bs = new ByteStream();
            bs.AddByte((byte)AdType);
            bs.AddByte((byte)ProviderId);
            return bs.ToArray();
        }

        public void Deserialize(ByteStream bs)
        {
            AdType = (AdTypes)bs.GetByte();
            ProviderId = (ProviderIds)bs.GetByte();
        }

        #region Additional Methods

        /// <summary>
        /// Layout: Int32 count, then for each entry the ad type key as one byte followed by the ad
        /// sale's bytes.
        /// </summary>
        public static byte[] SerializeDictionary(Dictionary<AdTypes, PanAdvertisement> dictionary)
        {
            var bs = new ByteStream();
            bs.AddInt32(dictionary.Count);
            foreach (KeyValuePair<AdTypes, PanAdvertisement> item in dictionary)
            {
                bs.AddByte((byte)item.Key);
                bs.AddBytes(item.Value.Serialize());
            }
            return bs.ToArray();
        }

        public static Dictionary<AdTypes, PanAdvertisement> DeserializeDictionary(ByteStream bs)
        {
            var result = new Dictionary<AdTypes, PanAdvertisement>();
            Int32 count = bs.GetInt32();
            for (int i = 0; i < count; i++)
            {
                AdTypes key = (AdTypes)bs.GetByte();
                result.Add(key, new PanAdvertisement(bs));
            }
            return result;
        }

        #endregion
    }
}
