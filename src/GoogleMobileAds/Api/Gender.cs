/*
 * Gender values an ad request can carry, with Unknown for none.
 */
namespace GoogleMobileAds.Api {
    public enum Gender {
        Unknown,
        Male,
        Female
    }
}
