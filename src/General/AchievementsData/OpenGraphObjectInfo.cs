/*
 * Holds the Facebook action type and associated object of an achievement as two single bytes, with
 * no count or length. BaseAchievement writes it inline and reads it back through the stream
 * constructor. The parameterless constructor leaves both enums at their zero value.
 */
namespace LegendaryLibrary.Models.General.AchievementsData
{
    public sealed class OpenGraphObjectInfo
    {
        public OpenGraphObjectInfo(ByteStream bs)
        {
            Deserialize(bs);
        }

        public OpenGraphObjectInfo()
        {
        }

        public FacebookActionTypes FacebookActionType { get; set; }
        public FacebookAssociatedObjects FacebookAssociatedObject { get; set; }

        public void Deserialize(ByteStream bs)
        {
            FacebookActionType = (FacebookActionTypes)bs.GetByte();
            FacebookAssociatedObject = (FacebookAssociatedObjects)bs.GetByte();
        }

        public byte[] Serialize()
        {
            var bs = new ByteStream();
            bs.AddByte((byte)FacebookActionType);
            bs.AddByte((byte)FacebookAssociatedObject);
            return bs.ToArray();
        }
    }
} 
