/*
 * Three byte-backed report kinds: MessageReport 0, ProfileReport 1 and ChatMessageReport 2.
 */
namespace LegendaryLibrary.Models.General.UserComplaintData
{
    public enum ReportTypes : byte
    {
        MessageReport,
        ProfileReport,
        ChatMessageReport,
    }
}
