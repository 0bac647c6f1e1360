/*
 * Typed amount: Amount as a 32-bit integer followed by GiftType as one byte, read back in that
 * order. The parameterless constructor lets callers build one before serializing.
 */
using System;
using System.Linq;

namespace LegendaryLibrary.Models.General.SocialData
{
    public class Gift : IStreamable
    {
        public Gift() { }

        public Gift(ByteStream bs)
        {
            Deserialize(bs);
        }

        public int Amount { get; set; }
        public GiftTypes GiftType { get; set; }


        public byte[] Serialize()
        {
            ByteStream bs = new ByteStream();

            bs.AddInt32(Amount);
            bs.AddByte((Byte)GiftType);

            return bs.ToArray();
        }

        public void Deserialize(ByteStream bs)
        {
            Amount = bs.GetInt32();
            GiftType = (GiftTypes)bs.GetByte();
        }
    }
}
