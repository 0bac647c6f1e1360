using System.Collections.Generic;

namespace LegendaryLibrary.Models.General.Activity
{
    /// <summary>
    /// One entry of an activity feed. The type byte comes first, so a reader can pick the kind
    /// before reading the rest; kinds with fields of their own are subclasses.
    /// </summary>
    public class ActivityFeedItem : IStreamable
    {
        public ActivityFeedItem() { }

        public ActivityFeedItem(ByteStream bs)
        {
            Deserialize(bs);
        }

        public ActivityFeedTypes ActivityFeedType { get; set; }

        /// <summary>
        /// The feed's operations address items by this id.
        /// </summary>
        public string ActivityFeedID { get; set; }

        public virtual byte[] Serialize()
        {
            var bs = new ByteStream();
            bs.AddByte((byte)ActivityFeedType);
            bs.AddString(ActivityFeedID);
            return bs.ToArray();
        }

        public virtual void Deserialize(ByteStream bs)
        {
            ActivityFeedType = (ActivityFeedTypes)bs.GetByte();
            ActivityFeedID = bs.GetString();
        }

        /// <summary>
        /// Looks at the type byte, steps back over it and reads the item as its own kind.
        /// </summary>
        public static ActivityFeedItem DeserializeActivityFeedItem(ByteStream bs)
        {
            var type = (ActivityFeedTypes)bs.GetByte();
            bs.JumpBytes(-1);
            switch (type)
            {
                case ActivityFeedTypes.Duel:
                    return new DuelActivity(bs);
                case ActivityFeedTypes.GuildMember:
                    return new GuildMemberActivity(bs);
                case ActivityFeedTypes.GuildFeature:
                    return new GuildFeaturesChangedActivity(bs);
                default:
                    return new ActivityFeedItem(bs);
            }
        }

        /// <summary>
        /// Layout is an Int32 count, then the items back to back.
        /// </summary>
        public static byte[] SerializeList(List<ActivityFeedItem> list)
        {
            var bs = new ByteStream();
            bs.AddInt32(list.Count);
            foreach (ActivityFeedItem item in list)
            {
                bs.AddBytes(item.Serialize());
            }
            return bs.ToArray();
        }

        public static List<ActivityFeedItem> DeserializeList(ByteStream bs)
        {
            var list = new List<ActivityFeedItem>();
            int count = bs.GetInt32();
            for (int i = 0; i < count; i++)
            {
                list.Add(DeserializeActivityFeedItem(bs));
            }
            return list;
        }
    }
}
