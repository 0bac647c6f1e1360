/*
 * Base for per-session stat records. SerializeList writes a count, then for each record a type-tag
 * byte followed by that record's own payload, chosen by the tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LegendaryLibrary.Models.General.ProfileData
{
    public abstract class StatUpdate : IStreamable
    {
        public abstract byte[] Serialize();
        public abstract void Deserialize(ByteStream bs);

        public StatUpdateType StatUpdateType { get; set; }

        public static byte[] SerializeList(List<StatUpdate> list)
        {
            ByteStream bs = new ByteStream();
            bs.AddInt32(list.Count);
            foreach(StatUpdate StatUpdate in list)
            {
                // The tag must match the runtime class, because the cast below throws otherwise; a
                // tag matching neither case writes only the tag byte.
                bs.AddByte((byte)StatUpdate.StatUpdateType);
                switch (StatUpdate.StatUpdateType)
                {
                    case StatUpdateType.PvEStat:
                        bs.AddBytes(((PvEStatUpdate)StatUpdate).Serialize());
                        break;
                    case StatUpdateType.PvPStat:
                        bs.AddBytes(((PvPStatUpdate)StatUpdate).Serialize());
                        break;
                }                
            }
            return bs.ToArray();
        }
    }
}
