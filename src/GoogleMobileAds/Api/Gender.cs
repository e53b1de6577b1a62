/*
 * Explicit numbers keep each value fixed, with Unknown as the zero default.
 */
namespace GoogleMobileAds.Api
{
    // Represents the gender or a user for ad targeting.
    public enum Gender
    {
        Unknown = 0,
        Male = 1,
        Female = 2
    }
}
