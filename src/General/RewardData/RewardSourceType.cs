/*
 * Seven byte-backed reward sources numbered 0 to 6 in declaration order, PrivateGift first.
 */
namespace LegendaryLibrary.Models.General.RewardData
{
    public enum RewardSourceType : byte
    {
        PrivateGift,
        PublicGift,
        Video,
        Offerwall,
        FbPrivateGift,
        RetentionGift,
        GuildSupportGift,
    }
}
