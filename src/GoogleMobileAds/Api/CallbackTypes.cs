/*
 * Defines a gender enum with explicit numeric values and a single native ad type.
 */
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown = 0,
        Male = 1,
        Female = 2
    }

    public enum NativeAdType
    {
        // A custom template ad.
        CustomTemplate
    }
}
