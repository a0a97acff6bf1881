/*
 * Gender values for ad targeting; Unknown comes first, so it is the default zero value.
 */
#region

using UnityEngine;

#endregion

namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown,
        Male,
        Female
    }
}
