/*
 * Int-backed provider ids spaced by ten, from None = 0 to 90, leaving room between neighbours for
 * values added later.
 */
namespace LegendaryLibrary.Models.General.AdSalesData.Enums
{
    public enum ProviderIds
    {
        None = 0,
        Fyber = 10,
        Flurry = 20,
        UnityAds = 30,
        Appia = 40,
        Applovin = 50,
        Vungle = 60,
        Ebuzzing = 70,
        Milennial = 80,
        ChartBoost = 90,
    }
}
