/*
 * Complaint about a message: the constructor sets ReportType to MessageReport, and the record
 * appends MessageID and then ReportContent after the base fields. Unlike ChatComplaint it carries
 * a MessageID, so the two layouts differ after the shared prefix.
 */
using System.Linq;
using System.Text;

namespace LegendaryLibrary.Models.General.UserComplaintData
{
    public class MessageComplaint : ComplaintReport
    {
        public MessageComplaint()
        {
            ReportType = ReportTypes.MessageReport;
        }

        public string MessageID { get; set; }
        public string ReportContent { get; set; }


        public sealed override byte[] Serialize()
        {
            var byteStream = new ByteStream();
            byteStream.AddBytes(base.Serialize());
            byteStream.AddString(MessageID);
            byteStream.AddString(ReportContent);

            return byteStream.ToArray();
        }

        public sealed override void Deserialize(ByteStream bs)
        {
            base.Deserialize(bs);
            MessageID = bs.GetString();
            ReportContent = bs.GetString();
        }
    }
}
