/*
 * Four byte-backed attachment kinds: Energy 0, Gold 1, Credit 2 and Item 3.
 */
namespace LegendaryLibrary.Models.General.MailboxData
{
    public enum MailAttachmentType : byte
    {
        Energy,
        Gold,
        Credit,
        Item,
    }
}
