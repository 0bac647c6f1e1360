/*
 * Keeps a player's PvP standing and win/loss counters. It encodes them as a fixed sequence: league
 * and rank bytes, five Int32 counters, the best league and rank, and the last PvP date. UserData
 * embeds this record right after Score, and DeserializeDictionary reads many of them keyed by
 * string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace LegendaryLibrary.Models.Documents.User
{
    public class UserPvPData : IStreamable
    {
        public Leagues League { get; set; }
        public byte Rank { get; set; }
        public int LongestWinStreak { get; set; }
        public int ConsecutiveWinCount { get; set; }
        public int ConsecutiveLossCount { get; set; }
        public int WinCount { get; set; }
        public int LossCount { get; set; }
        public Leagues MaxAchievedLeague { get; set; }
        public byte MaxAchievedRank { get; set; }
        public DateTime LastPvpDate { get; set; }
        public UserPvPData() { }
        public UserPvPData(ByteStream bs)
        {
            Deserialize(bs);
        }
        public byte[] Serialize()
        {
            var bs = new ByteStream();

            bs.AddByte((byte)League);
            bs.AddByte(Rank);
            bs.AddInt32(LongestWinStreak);
            bs.AddInt32(ConsecutiveWinCount);
            bs.AddInt32(ConsecutiveLossCount);
            bs.AddInt32(WinCount);
            bs.AddInt32(LossCount);
            bs.AddByte((byte)MaxAchievedLeague);
            bs.AddByte(MaxAchievedRank);
            bs.AddDateTime(LastPvpDate);

            return bs.ToArray();
        }
        public void Deserialize(ByteStream bs)
        {
            League = (Leagues)bs.GetByte();
            Rank = bs.GetByte();
            LongestWinStreak = bs.GetInt32();
            ConsecutiveWinCount = bs.GetInt32();
            ConsecutiveLossCount = bs.GetInt32();
            WinCount = bs.GetInt32();
            LossCount = bs.GetInt32();
            MaxAchievedLeague = (Leagues)bs.GetByte();
            MaxAchievedRank = bs.GetByte();
            LastPvpDate = bs.GetDateTime();
        }

        /// <summary>
        /// Expects an Int32 count followed by that many pairs of a string key and an inline PvP
        /// record. Arguments are evaluated left to right, so the key is read before the record. A
        /// repeated key makes Add throw.
        /// </summary>
        public static Dictionary<string, UserPvPData> DeserializeDictionary(ByteStream bs)
        {
            var dictionary = new Dictionary<string, UserPvPData>();

            var count = bs.GetInt32();
            for (var i = 0; i < count; i++)
                dictionary.Add(bs.GetString(), new UserPvPData(bs));

            return dictionary;
        }
    }
}
