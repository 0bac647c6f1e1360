/*
 * Prize entry: a WoFPrizeTypes byte plus Amount and Point as 16-bit integers. Serialize and
 * Deserialize handle one prize, while SerializeDictionary and DeserializeDictionary wrap prizes in
 * a count-prefixed list where each entry is a 32-bit prize ID followed by the prize record, so
 * output of the first can be read by the second.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LegendaryLibrary.Models.General
{
    public class WoFPrize : IStreamable
    {
        public WoFPrize(ByteStream bs)
        {
            Deserialize(bs);
        }

        public WoFPrizeTypes Type { get; set; }
        /// <summary>
        /// Amount and Point are Int16, so values must stay within -32768 to 32767.
        /// </summary>
        public Int16 Amount { get; set; }
        public Int16 Point { get; set; }

        #region ByteStream

        public byte[] Serialize()
        {
            ByteStream bsPrize = new ByteStream();
            bsPrize.AddByte((byte)this.Type);
            bsPrize.AddInt16(this.Amount);
            bsPrize.AddInt16(this.Point);
            return bsPrize.ToArray();
        }

        public void Deserialize(ByteStream bs)
        {
            this.Type = (WoFPrizeTypes)bs.GetByte();
            this.Amount = bs.GetInt16();
            this.Point = bs.GetInt16();
        }

        #endregion

        #region Additional Methods

        /// <summary>
        /// Serialize Prize Dictionary to send it to the server
        /// </summary>
        /// <param name="dictionary">key = PrizeId, value = WoFPrize</param>
        public static byte[] SerializeDictionary(Dictionary<int, WoFPrize> dictionary)
        {
            ByteStream bs = new ByteStream();

            // Entries go out in the dictionary's enumeration order; DeserializeDictionary keys
            // them by ID, so the result does not depend on that order.
            bs.AddInt32(dictionary.Count);

            foreach (KeyValuePair<int, WoFPrize> item in dictionary)
            {
                bs.AddInt32(item.Key);
                bs.AddBytes(item.Value.Serialize());
            }

            return bs.ToArray();
        }

        /// <summary>
        /// Deserilalize WhellPrize Dictionary from the server
        /// </summary>
        /// <returns>key = PrizeId, value = WoFPrize</returns>
        public static Dictionary<int, WoFPrize> DeserializeDictionary(ByteStream bs)
        {
            Dictionary<int, WoFPrize> result = new Dictionary<int, WoFPrize>();
            Int32 count = bs.GetInt32();
            for (int i = 0; i < count; i++)
            {
                // Key first, then the record, mirroring SerializeDictionary; a duplicate key makes
                // Add throw.
                Int32 key = bs.GetInt32();
                WoFPrize wofPrize = new WoFPrize(bs);
                result.Add(key, wofPrize);
            }

            return result;
        }

        #endregion
    }
}
