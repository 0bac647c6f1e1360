/*
 * Holds a player's guild membership and encodes it as two strings, a rank byte and a join time,
 * which Deserialize reads back in the same order. UserData writes and reads it as the nested block
 * after GameOptions.
 */
using LegendaryLibrary.Models.Documents.Guild;
using System;

namespace LegendaryLibrary.Models.Documents.User
{
    public class UserGuildInfo : IStreamable
    {
        public string GuildID { get; set; }
        public string GuildName { get; set; }
        public GuildRanks GuildRank { get; set; }
        public DateTime JoinedAt { get; set; }

        /// <summary>
        /// Defaults are an empty ID and name, rank Peon, and JoinedAt set to the current UTC time.
        /// This is the record UserData serializes when it has no guild info.
        /// </summary>
        public UserGuildInfo()
        {
            GuildID = "";
            GuildName = "";
            GuildRank = GuildRanks.Peon;
            JoinedAt = DateTime.UtcNow;
        }

        public UserGuildInfo(ByteStream bs)
        {
            Deserialize(bs);
        }

        public byte[] Serialize()
        {
            var bs = new ByteStream();
            bs.AddString(GuildID ?? "");
            bs.AddString(GuildName ?? "");
            bs.AddByte((byte)GuildRank);
            bs.AddDateTime(JoinedAt);
            return bs.ToArray();
        }

        public void Deserialize(ByteStream bs)
        {
            GuildID = bs.GetString();
            GuildName = bs.GetString();
            GuildRank = (GuildRanks)bs.GetByte();
            JoinedAt = bs.GetDateTime();
        }
    }
}
