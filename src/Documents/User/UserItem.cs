/*
 * Stores one inventory item as its ID and level, written as two Int32 values and read back in the
 * same order inside UserData's inventory block.
 */
namespace LegendaryLibrary.Models.Documents.User
{
    public class UserItem : IStreamable
    {
        public int ItemId { get; set; }
        public int Level { get; set; }

        public UserItem() {}
        public UserItem(ByteStream bs)
        {
            Deserialize(bs);
        }
        public byte[] Serialize()
        {
            var bs = new ByteStream();
            bs.AddInt32(ItemId);
            bs.AddInt32(Level);
            return bs.ToArray();
        }
        public void Deserialize(ByteStream bs)
        {
            ItemId = bs.GetInt32();
            Level = bs.GetInt32();
        }
    }
}
