/*
 * One player's progress on one map: a score per stage and per map mode, plus the map ID, the
 * player's identifiers and the highest difficulty reached. The stream opens with the stage count;
 * each stage gives its ID, its mode count, then mode byte and score pairs. The scalar fields
 * follow in a fixed order that differs from the property declarations, so Serialize and
 * Deserialize must be edited together.
 */
using LegendaryLibrary.Models.General.MapData;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace LegendaryLibrary.Models.General.SocialData
{
    public class PlayerMapProgress : IStreamable
    {
        
        public PlayerMapProgress(ByteStream bs)
        {
            // Created before Deserialize because Deserialize adds into the existing dictionary
            // instead of replacing it.
            StageScores = new Dictionary<int, Dictionary<MapModes, int>>();
            Deserialize(bs);
        }

        public string FacebookName { get; set; }
        public MapModes MaxAchievedDifficulty { get; set; }
        public int MapID { get; set; }
        public string UserName { get; set; }
        public string PlatformUserID { get; set; }
        public string UserID { get; set; }
        public Dictionary<int, Dictionary<MapModes, int>> StageScores { get; set; }


        public byte[] Serialize()
        {
            var bs = new ByteStream();
            // A null StageScores serializes as a zero count and is left as an empty dictionary.
            if (StageScores == null)
            {
                StageScores = new Dictionary<int, Dictionary<MapModes, int>>();
            }

            bs.AddInt32(StageScores.Count);
            foreach (KeyValuePair<int, Dictionary<MapModes, int>> bestScore in StageScores)
            {
                bs.AddInt32(bestScore.Key);
                bs.AddInt32(bestScore.Value.Count);
                foreach (KeyValuePair<MapModes, int> mapProgressData in bestScore.Value)
                {
                    bs.AddByte((byte)mapProgressData.Key);
                    bs.AddInt32(mapProgressData.Value);
                }
            }

            // From here the order is not the declaration order; Deserialize mirrors it line for
            // line.
            bs.AddInt32(MapID);
            bs.AddString(PlatformUserID);
            bs.AddString(UserName);
            bs.AddByte((byte)MaxAchievedDifficulty);
            bs.AddString(FacebookName);
            bs.AddString(UserID);

            return bs.ToArray();
        }

        public void Deserialize(ByteStream bs)
        {
            Int32 count = bs.GetInt32();
            for (int i = 0; i < count; i++)
            {
                Int32 stageID = bs.GetInt32();
                // A duplicate stage ID throws here.
                StageScores.Add(stageID, new Dictionary<MapModes, int>());
                Int32 modesCount = bs.GetInt32();
                for (int j = 0; j < modesCount; j++)
                {
                    // C# evaluates arguments left to right, so the mode byte is read before the
                    // score, matching the write order; a repeated mode within one stage makes Add
                    // throw.
                    StageScores[stageID].Add((MapModes)bs.GetByte(), bs.GetInt32());
                }
            }

            MapID = bs.GetInt32();
            PlatformUserID = bs.GetString();
            UserName = bs.GetString();
            MaxAchievedDifficulty = (MapModes)bs.GetByte();
            FacebookName = bs.GetString();
            UserID = bs.GetString();
        }
    }
}
