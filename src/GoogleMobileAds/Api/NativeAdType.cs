/*
 * CustomTemplate is the only native ad type and is also the zero default.
 */
namespace GoogleMobileAds.Api
{
    // The supported Native types
    public enum NativeAdType
    {
        CustomTemplate = 0
    }
}
