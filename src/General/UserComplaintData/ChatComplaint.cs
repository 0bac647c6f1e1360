/*
 * Chat message complaint: the constructor fixes ReportType to ChatMessageReport, and the record is
 * the base ComplaintReport fields followed by ReportContent. Both methods call the base first, so
 * the shared prefix stays identical across complaint kinds.
 */
using System.Linq;
using System.Text;

namespace LegendaryLibrary.Models.General.UserComplaintData
{
    public class ChatComplaint : ComplaintReport
    {
        public ChatComplaint()
        {
            ReportType = ReportTypes.ChatMessageReport;
        }

        public string ReportContent { get; set; }


        public sealed override byte[] Serialize()
        {
            var byteStream = new ByteStream();
            byteStream.AddBytes(base.Serialize());
            byteStream.AddString(ReportContent);

            return byteStream.ToArray();
        }

        public sealed override void Deserialize(ByteStream bs)
        {
            base.Deserialize(bs);
            ReportContent = bs.GetString();
        }
    }
}
