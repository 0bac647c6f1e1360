/*
 * Describes a PvP battle as nested state. A battle holds team states keyed by string, each team
 * holds hero states keyed by character type, and each hero holds a position, hit points and a
 * type. Each level writes a count followed by key and child bytes, and reads them back by
 * constructing children from the same stream, so one stream position runs through all three
 * levels. These classes have only stream constructors, and each dictionary is created before
 * Deserialize runs.
 */
using LegendaryLibrary.Models.General.CharacterData;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace LegendaryLibrary.Models.General
{
    public class PvPBattleState : IStreamable
    {
        /// <summary>
        /// The dictionary must exist before Deserialize, which only adds to it.
        /// </summary>
        public PvPBattleState(ByteStream bs)
        {
            PvpTeamStates = new Dictionary<string, PvPTeamState>();
            Deserialize(bs);
        }

        public Dictionary<string, PvPTeamState> PvpTeamStates { get; set; }

        public byte[] Serialize()
        {
            ByteStream bs = new ByteStream();
            if (PvpTeamStates == null)
            {
                PvpTeamStates = new Dictionary<string, PvPTeamState>();
            }
            bs.AddInt32(PvpTeamStates.Count);
            foreach (KeyValuePair<string, PvPTeamState> State in PvpTeamStates)
            {
                bs.AddString(State.Key);
                bs.AddBytes(State.Value.Serialize());
            }
            return bs.ToArray();
        }

        /// <summary>
        /// Adds to the existing dictionary without clearing it, so calling it again on the same
        /// instance appends entries.
        /// </summary>
        public void Deserialize(ByteStream bs)
        {
            // A read failure or a duplicate key throws to the caller.
            int StateCount = bs.GetInt32();
            for (int StateIndex = 0; StateIndex < StateCount; StateIndex++)
            {
                // The team key is read before the team state consumes its bytes, matching
                // Serialize's key-then-value order.
                PvpTeamStates.Add(bs.GetString(), new PvPTeamState(bs));
            }
        }
    }

    public class PvPHeroState : IStreamable
    {
        public PvPHeroState(ByteStream bs)
        {
            Deserialize(bs);
        }

        public float PositionX { get; set; }

        public float PositionY { get; set; }

        public float HitPoints { get; set; }

        public CharacterTypes CharacterType { get; set; }

        /// <summary>
        /// Three floats then the type byte, read back in the same order by Deserialize.
        /// </summary>
        public byte[] Serialize()
        {
            ByteStream bs = new ByteStream();
            bs.AddFloat(PositionX);
            bs.AddFloat(PositionY);
            bs.AddFloat(HitPoints);
            bs.AddByte((byte)CharacterType);
            return bs.ToArray();
        }

        public void Deserialize(ByteStream bs)
        {
            PositionX = bs.GetFloat();
            PositionY = bs.GetFloat();
            HitPoints = bs.GetFloat();
            CharacterType = (CharacterTypes)bs.GetByte();
        }
    }

    public class PvPTeamState : IStreamable
    {
        public PvPTeamState(ByteStream bs)
        {
            PvPHeroStates = new Dictionary<CharacterTypes, PvPHeroState>();
            Deserialize(bs);
        }

        public Dictionary<CharacterTypes, PvPHeroState> PvPHeroStates { get; set; }

        public byte[] Serialize()
        {
            ByteStream bs = new ByteStream();
            if (PvPHeroStates == null)
            {
                PvPHeroStates = new Dictionary<CharacterTypes, PvPHeroState>();
            }
            bs.AddInt32(PvPHeroStates.Count);
            foreach (KeyValuePair<CharacterTypes, PvPHeroState> State in PvPHeroStates)
            {
                // The character-type key is written here, and the hero's own CharacterType is
                // written again inside its bytes.
                bs.AddByte((byte)State.Key);
                bs.AddBytes(State.Value.Serialize());
            }
            return bs.ToArray();
        }

        /// <summary>
        /// This method has no try block, so any failure here propagates up through PvPBattleState.
        /// </summary>
        public void Deserialize(ByteStream bs)
        {
            // Adds to the dictionary the constructor created; a repeated character-type key
            // throws.
            int StateCount = bs.GetInt32();
            for (int StateIndex = 0; StateIndex < StateCount; StateIndex++)
            {
                PvPHeroStates.Add((CharacterTypes)bs.GetByte(), new PvPHeroState(bs));
            }
        }
    }
}
