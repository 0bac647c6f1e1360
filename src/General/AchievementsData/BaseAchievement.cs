/*
 * Defines the fields shared by achievement definitions and their binary layout. Subclasses such as
 * KillAchievement write these base fields first and then append their own, and their Deserialize
 * reads them back in the same order. SerializeDictionary tags each entry with the achievement type
 * byte, so DeserializeDictionary can choose the subclass to construct before reading the record.
 * The type byte is therefore stored twice per entry: once as the tag and once inside the base
 * fields.
 */
using System.Collections.Generic;
using LegendaryLibrary.Models.General.SocialData;

namespace LegendaryLibrary.Models.General.AchievementsData
{
    public abstract class BaseAchievement
    {
        /// <summary>
        /// Protected, so instances come only from subclasses, whose stream constructors call the
        /// overridden Deserialize.
        /// </summary>
        protected BaseAchievement()
        {
        }

        public string AchievementDesc { get; set; }
        public string AchievementID { get; set; }
        public string AchievementName { get; set; }
        public int AchievementPoint { get; set; }
        public AchievementType AchievementType { get; set; }
        public bool IsOGSIntegrated { get; set; }
        public bool IsOpenGraphIntegrated { get; set; }
        public int Order { get; set; }
        public string RequiredAchievementID { get; set; }
        public int RewardAmount { get; set; }
        public GiftTypes RewardType { get; set; }
        public int StableProgress { get; set; }
        public OpenGraphObjectInfo OpenGraphObjectInfo { get; set; }
        public string GameCenterID { get; set; }
        public string GooglePlayGameServiceID { get; set; }

        public virtual byte[] Serialize()
        {
            var bs = new ByteStream();
            bs.AddString(AchievementDesc);
            bs.AddString(AchievementID);
            bs.AddString(AchievementName);
            bs.AddInt32(AchievementPoint);
            bs.AddByte((byte)AchievementType);
            bs.AddBoolean(IsOGSIntegrated);
            bs.AddBoolean(IsOpenGraphIntegrated);
            bs.AddInt32(Order);
            // The three optional IDs use the nullable string form. Each must be read back with
            // GetNullableString at the same position.
            bs.AddNullableString(RequiredAchievementID);            
            bs.AddInt32(RewardAmount);
            bs.AddByte((byte)RewardType);
            bs.AddInt32(StableProgress);
            // The Open Graph info is appended inline as its two enum bytes. Deserialize rebuilds
            // it with its stream constructor.
            bs.AddBytes(OpenGraphObjectInfo.Serialize());
            bs.AddNullableString(GameCenterID);
            bs.AddNullableString(GooglePlayGameServiceID);
            return bs.ToArray();
        }

        public virtual void Deserialize(ByteStream bs)
        {
            AchievementDesc = bs.GetString();
            AchievementID = bs.GetString();
            AchievementName = bs.GetString();            
            AchievementPoint = bs.GetInt32();
            AchievementType = (AchievementType)bs.GetByte();
            IsOGSIntegrated = bs.GetBoolean();
            IsOpenGraphIntegrated = bs.GetBoolean();
            Order = bs.GetInt32();
            RequiredAchievementID = bs.GetNullableString();
            RewardAmount = bs.GetInt32();
            RewardType = (GiftTypes)bs.GetByte();
            StableProgress = bs.GetInt32();
            OpenGraphObjectInfo = new OpenGraphObjectInfo(bs);
            GameCenterID = bs.GetNullableString();
            GooglePlayGameServiceID = bs.GetNullableString();
        }

        public static byte[] SerializeDictionary(Dictionary<string, BaseAchievement> dictionary)
        {
            var bs = new ByteStream();
            bs.AddInt32(dictionary.Count);
            foreach (var kvp in dictionary)
            {
                bs.AddString(kvp.Key);
                // The type byte goes ahead of the record so the reader can pick the class before
                // any of its fields are read.
                bs.AddByte((byte)kvp.Value.AchievementType);
                bs.AddBytes(kvp.Value.Serialize());
            }
            return bs.ToArray();
        }

        /// <summary>
        /// Reads an Int32 count, then for each entry the key, the type tag and the record. A
        /// repeated key makes Add throw.
        /// </summary>
        public static Dictionary<string, BaseAchievement> DeserializeDictionary(ByteStream bs)
        {
            var dictionary = new Dictionary<string, BaseAchievement>();
            var count = bs.GetInt32();

            for (var i = 0; i < count; i++)
            {
                var key = bs.GetString();
                var aType = (AchievementType)bs.GetByte();
                BaseAchievement value = null;
                // HeroLevelUp and Gear share HeroImprovementAchievement. Every other listed type
                // maps to its own class, whose stream constructor reads the base fields and then
                // its own.
                switch (aType)
                {
                    case AchievementType.Kill:
                        value = new KillAchievement(bs);
                        break;
                    case AchievementType.Progress:
                        value = new ProgressAchievement(bs);
                        break;
                    case AchievementType.SpendMoney:
                        value = new SpendMoneyAchievement(bs);
                        break;
                    case AchievementType.HeroLevelUp:
                    case AchievementType.Gear:
                        value = new HeroImprovementAchievement(bs);
                        break;
                    case AchievementType.LearnSkill:
                        value = new LearnSkillAchievement(bs);
                        break;
                    case AchievementType.UpgradeAnItem:
                        value = new UpgradeAnItemAchievement(bs);
                        break;
                    case AchievementType.Survival:
                        value = new SurvivalAchievement(bs);
                        break;
                    case AchievementType.RankUp:
                        value = new RankUpAchievement(bs);
                        break;
                    case AchievementType.RecruitAHero:
                        value = new RecruitAHeroAchievement(bs);
                        break;
                    case AchievementType.Unlock:
                        value = new UnlockAchievement(bs);
                        break;
                }
                dictionary.Add(key, value);
            }

            return dictionary;
        }
    }
}
