/*
 * Int-backed ad kinds spaced by ten, from None = 0 to Offerwall = 40.
 */
namespace LegendaryLibrary.Models.General.AdSalesData
{
    public enum AdTypes
    {
        None = 0,
        Static = 10,
        Interstisitals = 20,
        Video = 30,
        Offerwall = 40,
    }
}
