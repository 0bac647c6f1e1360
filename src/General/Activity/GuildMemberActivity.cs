/*
 * Feed entry for a guild member event: the ActivityFeedItem fields, then the activity type and the
 * result. Serialize and Deserialize both run base-first and keep the two bytes in the same order;
 * swapping them on one side only would read each value as the other.
 */
namespace LegendaryLibrary.Models.General.Activity
{
    /// <summary>
    /// Guild member entry: the base fields, then what happened and its result, one byte each.
    /// </summary>
    public class GuildMemberActivity : ActivityFeedItem
    {
        public GuildMemberActivity()
        {
            ActivityFeedType = ActivityFeedTypes.GuildMember;
        }

        public GuildMemberActivity(ByteStream bs)
        {
            // Reads from the type byte on; the feed reader steps back over that byte before
            // calling here.
            Deserialize(bs);
        }

        public GuildMemberActivityTypes MemberActivityType { get; set; }

        public GuildMemberActivityResultTypes Result { get; set; }

        public sealed override byte[] Serialize()
        {
            var bs = new ByteStream();
            bs.AddBytes(base.Serialize());
            bs.AddByte((byte)MemberActivityType);
            bs.AddByte((byte)Result);
            return bs.ToArray();
        }

        public sealed override void Deserialize(ByteStream bs)
        {
            base.Deserialize(bs);
            MemberActivityType = (GuildMemberActivityTypes)bs.GetByte();
            Result = (GuildMemberActivityResultTypes)bs.GetByte();
        }
    }
}
