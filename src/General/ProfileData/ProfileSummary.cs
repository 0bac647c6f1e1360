/*
 * Holds the short form of a player's profile used in lists: IDs, name, rank, league, top hero,
 * guild info, team score and match stats. Serialize and Deserialize walk these fields in the same
 * order through ByteStream. DeserializeList reads a counted run of summaries from one stream.
 */
using LegendaryLibrary.Models.Documents.User;
using LegendaryLibrary.Models.General.CharacterData;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace LegendaryLibrary.Models.General.ProfileData
{
    public class ProfileSummary : IStreamable
    {
        /// <summary>
        /// Strings start empty rather than null; the other fields take their defaults, and
        /// GuildInfo stays null until Serialize fills it.
        /// </summary>
        public ProfileSummary()
        {
            PlatformUserID = "";
            UserID = "";
            UserName = "";
        }

        public ProfileSummary(ByteStream bs)
        {
            Deserialize(bs);
        }

        public string PlatformUserID { get; set; }

        public string UserID { get; set; }

        public string UserName { get; set; }

        public int Rank { get; set; }

        public Leagues League { get; set; }

        public CharacterTypes HighestLevelHero { get; set; }

        public UserGuildInfo GuildInfo { get; set; }

        public float TeamScore { get; set; }

        public int WinLossRatio { get; set; }

        public int TotalMatchCount { get; set; }        

        public byte[] Serialize()
        {
            ByteStream bs = new ByteStream();
            bs.AddString(PlatformUserID);
            bs.AddString(UserID);
            bs.AddString(UserName);
            bs.AddInt32(Rank);
            bs.AddByte((byte)League);
            bs.AddByte((byte)HighestLevelHero);
            // A null GuildInfo is replaced on the instance itself with an empty one before
            // writing.
            if (GuildInfo == null)
            {
                GuildInfo = new UserGuildInfo();
            }
            bs.AddBytes(GuildInfo.Serialize());
            bs.AddFloat(TeamScore);
            bs.AddInt32(WinLossRatio);
            bs.AddInt32(TotalMatchCount);            
            return bs.ToArray();
        }

        public void Deserialize(ByteStream bs)
        {
            PlatformUserID = bs.GetString();
            UserID = bs.GetString();
            UserName = bs.GetString();
            Rank = bs.GetInt32();
            League = (Leagues)bs.GetByte();
            HighestLevelHero = (CharacterTypes)bs.GetByte();
            // UserGuildInfo reads its own bytes from this point, so the fields after it follow its
            // section.
            GuildInfo = new UserGuildInfo(bs);
            TeamScore = bs.GetFloat();
            WinLossRatio = bs.GetInt32();
            TotalMatchCount = bs.GetInt32();            
        }

        /// <summary>
        /// Reads an Int32 count, then that many summaries back to back, each one advancing the
        /// shared stream; a count of zero or less gives an empty list.
        /// </summary>
        public static List<ProfileSummary> DeserializeList(ByteStream bs)
        {
            List<ProfileSummary> profileSummaries = new List<ProfileSummary>();
            int Count = bs.GetInt32();
            for (int Index = 0; Index < Count; Index++)
            {
                profileSummaries.Add(new ProfileSummary(bs));
            }
            return profileSummaries;
        }
    }
}
