/*
 * Result record holding a WoFPrize, a move count and the WhellPos byte. The prize record is
 * inlined first, then the Int16 MoveCount and the WhellPos byte, and Deserialize reads them in
 * that order; Prize must be non-null before Serialize.
 */
using System;
using System.Linq;

namespace LegendaryLibrary.Models.General
{
    public class WoFResult : IStreamable
    {
        public WoFResult(ByteStream bs) 
        {
            Deserialize(bs);
        }

        public WoFPrize Prize;
        public Int16 MoveCount;
        public Byte WhellPos;

        public byte[] Serialize()
        {
            ByteStream bsWoFResult = new ByteStream();
            bsWoFResult.AddBytes(this.Prize.Serialize());
            bsWoFResult.AddInt16(this.MoveCount);
            bsWoFResult.AddByte(this.WhellPos);
            return bsWoFResult.ToArray();
        }

        public void Deserialize(ByteStream bs)
        {
            this.Prize = new WoFPrize(bs);
            this.MoveCount = bs.GetInt16();
            this.WhellPos = bs.GetByte();
        }
    }
}
