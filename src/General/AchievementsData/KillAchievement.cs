/*
 * Extends the base achievement record with a race byte, a stage ID and an enemy kill type byte,
 * written after the base fields. The stream constructor runs Deserialize, which reads the base
 * fields first and then these three in the same order.
 */
using static LegendaryLibrary.Models.General.CharacterData.Enemy;

namespace LegendaryLibrary.Models.General.AchievementsData
{
    public sealed class KillAchievement : BaseAchievement
    {
        public KillAchievement(ByteStream bs)
        {
            Deserialize(bs);
        }

        public AIRaces Race { get; set; }
        public int StageID { get; set; }
        public EnemyKillType IsBoss { get; set; }

        public override byte[] Serialize()
        {
            var bs = new ByteStream();
            bs.AddBytes(base.Serialize());
            bs.AddByte((byte)Race);
            bs.AddInt32(StageID);
            bs.AddByte((byte)IsBoss);
            return bs.ToArray();
        }

        public override void Deserialize(ByteStream bs)
        {
            base.Deserialize(bs);
            Race = (AIRaces)bs.GetByte();
            StageID = bs.GetInt32();
            IsBoss = (EnemyKillType)bs.GetByte();
        }
    }
}
