/*
 * Appends a skill ID and a character type byte to the base achievement record. Deserialize reads
 * the base fields first and then these two, matching Serialize.
 */
using LegendaryLibrary.Models.General.CharacterData;

namespace LegendaryLibrary.Models.General.AchievementsData
{
	public sealed class LearnSkillAchievement : BaseAchievement
	{
		public LearnSkillAchievement(ByteStream bs)
		{
			Deserialize(bs);
		}

		public int SkillID { get; set; }
		public CharacterTypes CharacterType { get; set; }

		public override byte[] Serialize()
		{
			var bs = new ByteStream();
			bs.AddBytes(base.Serialize());
			bs.AddInt32(SkillID);
			bs.AddByte((byte)CharacterType);
			return bs.ToArray();
		}

        public override void Deserialize(ByteStream bs)
        {
            base.Deserialize(bs);
			SkillID = bs.GetInt32();
			CharacterType = (CharacterTypes)bs.GetByte();
        }
	}
}
