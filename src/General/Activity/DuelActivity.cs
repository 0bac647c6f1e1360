/*
 * Duel feed entry laid out as the ActivityFeedItem fields followed by one result byte. Both
 * directions call the base first, so the type byte and id stay in front, where the feed reader
 * looks for them. The overrides are sealed, which fixes this layout for any subclass.
 */
namespace LegendaryLibrary.Models.General.Activity
{
    /// <summary>
    /// Duel entry: the base fields, then the result as one byte.
    /// </summary>
    public class DuelActivity : ActivityFeedItem
    {
        public DuelActivity()
        {
            ActivityFeedType = ActivityFeedTypes.Duel;
        }

        public DuelActivity(ByteStream bs)
        {
            Deserialize(bs);
        }

        public DuelActivityResultTypes Result { get; set; }

        public sealed override byte[] Serialize()
        {
            var bs = new ByteStream();
            bs.AddBytes(base.Serialize());
            bs.AddByte((byte)Result);
            return bs.ToArray();
        }

        public sealed override void Deserialize(ByteStream bs)
        {
            base.Deserialize(bs);
            Result = (DuelActivityResultTypes)bs.GetByte();
        }
    }
}
