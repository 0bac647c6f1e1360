/*
 * Two byte-backed complaint reasons: BadLanguage 0 and Harassment 1.
 */
namespace LegendaryLibrary.Models.General.UserComplaintData
{
    public enum ComplaintReasons : byte
    {
        BadLanguage,
        Harassment,
    }
}
