/*
 * Carries the character, enemy and progress-subtype details of an achievement event together with
 * its Open Graph action info. Unlike the other achievement types, it has no binary serialization.
 */
using LegendaryLibrary.Models.General.CharacterData;
using static LegendaryLibrary.Models.General.CharacterData.Enemy;

namespace LegendaryLibrary.Models.General.AchievementsData
{
	public class AchievementFacebookAction
	{
		public AchievementFacebookAction()
		{
		}
		public CharacterTypes CharacterType { get; set; }
		public int CharacterLevel { get; set; }
		public EnemyKillType EnemyKillType { get; set; }
		public AIRaces EnemyRace { get; set; }
		private int _stageID;
		private ProgressAchievementSubType _progressAchievementType;
		public ProgressAchievementSubType ProgressAchievementSubType
		{
			set { _progressAchievementType = value; }
		}

		public OpenGraphObjectInfo OpenGraphObjectInfo { get; set; }
	}
}
