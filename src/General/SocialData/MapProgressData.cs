/*
 * Players' map progress grouped by continent ID, each continent holding a list of
 * PlayerMapProgress records. The stream starts with the continent count; each continent then gives
 * its record count, its ID and the records themselves. The constructor creates the dictionary
 * before reading, because Deserialize adds to it rather than creating it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LegendaryLibrary.Models.General.SocialData
{
    public class MapProgressData : IStreamable
    {
        public MapProgressData(ByteStream bs)
        {
            PlayerMapProgresses = new Dictionary<int, List<PlayerMapProgress>>();
            Deserialize(bs);
        }

        public Dictionary<int, List<PlayerMapProgress>> PlayerMapProgresses { get; set; }


        public byte[] Serialize()
        {
            var bs = new ByteStream();
            // A null dictionary is replaced by an empty one, so the output is then a single zero
            // count.
            if (PlayerMapProgresses == null)
            {
                PlayerMapProgresses = new Dictionary<int, List<PlayerMapProgress>>();
            }

            bs.AddInt32(PlayerMapProgresses.Count);
            foreach (KeyValuePair<int, List<PlayerMapProgress>> continentMapProgress in PlayerMapProgresses)
            {
                // The record count goes before the continent ID, so Deserialize reads mapCount
                // before continentID in this same order.
                bs.AddInt32(continentMapProgress.Value.Count);
                bs.AddInt32(continentMapProgress.Key); //ContinentID
                foreach (PlayerMapProgress playerMapProgress in continentMapProgress.Value)
                {
                    bs.AddBytes(playerMapProgress.Serialize());
                }
            }

            return bs.ToArray();
        }

        public void Deserialize(ByteStream bs)
        {
            Int32 continentCount = bs.GetInt32();
            for (int j = 0; j < continentCount; j++)
            {
                Int32 mapCount = bs.GetInt32();
                Int32 continentID = bs.GetInt32();
                var playerMapProgressList = new List<PlayerMapProgress>();
                for (int i = 0; i < mapCount; i++)
                {
                    playerMapProgressList.Add(new PlayerMapProgress(bs));
                }
                // A duplicate continent ID throws.
                PlayerMapProgresses.Add(continentID, playerMapProgressList);
            }
        }
    }
}
