/*
 * Feed entry for a changed guild feature: the ActivityFeedItem fields, then the feature as one
 * byte, written and read base-first so the type byte leads.
 */
namespace LegendaryLibrary.Models.General.Activity
{
    /// <summary>
    /// Guild feature entry: the base fields, then the changed feature as one byte.
    /// </summary>
    public class GuildFeaturesChangedActivity : ActivityFeedItem
    {
        public GuildFeaturesChangedActivity()
        {
            ActivityFeedType = ActivityFeedTypes.GuildFeature;
        }

        /// <summary>
        /// Reads from the type byte on, so the stream must sit at the entry's start, as the feed
        /// reader leaves it after stepping back one byte.
        /// </summary>
        public GuildFeaturesChangedActivity(ByteStream bs)
        {
            Deserialize(bs);
        }

        public GuildFeaturesChangedActivityTypes ChangedFeature { get; set; }

        public sealed override byte[] Serialize()
        {
            var bs = new ByteStream();
            bs.AddBytes(base.Serialize());
            bs.AddByte((byte)ChangedFeature);
            return bs.ToArray();
        }

        public sealed override void Deserialize(ByteStream bs)
        {
            base.Deserialize(bs);
            ChangedFeature = (GuildFeaturesChangedActivityTypes)bs.GetByte();
        }
    }
}
