/*
 * Byte-level contract: Serialize returns a record's bytes, and Deserialize fills its fields from a
 * ByteStream.
 */
namespace LegendaryLibrary
{
    public interface IStreamable
    {
        byte[] Serialize();
        void Deserialize(ByteStream bs);
    }
}
