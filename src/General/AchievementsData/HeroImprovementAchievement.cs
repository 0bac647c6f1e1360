/*
 * Adds an armor index, a character type byte and a character level to the base achievement record.
 * They are appended after the base fields and read back in that order. BaseAchievement's
 * dictionary reader uses this class for both HeroLevelUp and Gear entries.
 */
using LegendaryLibrary.Models.General.CharacterData;

namespace LegendaryLibrary.Models.General.AchievementsData
{
	public sealed class HeroImprovementAchievement : BaseAchievement
	{
		public HeroImprovementAchievement(ByteStream bs)
		{
			Deserialize(bs);
		}

		public int ArmorIndex { get; set; }
		public CharacterTypes CharacterType { get; set; }
		public int CharacterLevel { get; set; }

		public override byte[] Serialize()
		{
			var bs = new ByteStream();
			bs.AddBytes(base.Serialize());
			bs.AddInt32(ArmorIndex);
			bs.AddByte((byte)CharacterType);
			bs.AddInt32(CharacterLevel);
			return bs.ToArray();
		}

		public override void Deserialize(ByteStream bs)
		{
			base.Deserialize(bs);
			ArmorIndex = bs.GetInt32();
			CharacterType = (CharacterTypes)bs.GetByte();
			CharacterLevel = bs.GetInt32();
		}
	}
}
