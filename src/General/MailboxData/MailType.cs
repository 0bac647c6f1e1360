/*
 * Byte-backed mail kinds; 0x62 and 0x63 are 98 and 99, so GuestAnnouncement follows at 100.
 */
namespace LegendaryLibrary.Models.General.MailboxData
{
    public enum MailType : byte
    {
        User = 0x00,
        Support = 0x62,
        Notice = 0x63,
        GuestAnnouncement = 100,
    }
}
