/*
 * Extends the base achievement record with the stage difficulty, map type and stage ID, the
 * progress subtype, the stage result type and subtype, and a character type. Every one of these
 * except StageID is cast to a single byte. Serialize appends them after the base fields and
 * Deserialize reads them back in the same order, so the two lists must change together.
 */
using LegendaryLibrary.Models.General.CharacterData;
using LegendaryLibrary.Models.General.MapData;

namespace LegendaryLibrary.Models.General.AchievementsData
{
	public sealed class ProgressAchievement : BaseAchievement
	{
		public ProgressAchievement(ByteStream bs)
		{
			Deserialize(bs);
		}

		public MapModes Difficulty { get; set; }
		public MapTypes MapType { get; set; }
		public int StageID { get; set; }
		public ProgressAchievementSubType ProgressAchievementSubType { get; set; }
		public StageResultType StageResultType { get; set; }
		public StageResultSubType StageResultSubType { get; set; }
		public CharacterTypes CharacterType { get; set; }

		public override byte[] Serialize()
		{
			var bs = new ByteStream();
			bs.AddBytes(base.Serialize());
			bs.AddByte((byte)Difficulty);
			bs.AddByte((byte)MapType);
			bs.AddInt32(StageID);
			bs.AddByte((byte)ProgressAchievementSubType);
			bs.AddByte((byte)StageResultType);
			bs.AddByte((byte)StageResultSubType);
			bs.AddByte((byte)CharacterType);

			return bs.ToArray();
		}
		public override void Deserialize(ByteStream bs)
		{
			base.Deserialize(bs);
			Difficulty = (MapModes)bs.GetByte();
			MapType = (MapTypes)bs.GetByte();
			StageID = bs.GetInt32();
			ProgressAchievementSubType = (ProgressAchievementSubType)bs.GetByte();
			StageResultType = (StageResultType)bs.GetByte();
			StageResultSubType = (StageResultSubType)bs.GetByte();
			CharacterType = (CharacterTypes)bs.GetByte();
		}
	}
}
