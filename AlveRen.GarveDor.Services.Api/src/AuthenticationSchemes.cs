/*
 * Holds the bearer authentication scheme name as a string constant.
 */
namespace AlveRen.GarveDor.Services.Api
{
    public static class AuthenticationSchemes
    {
        public const string Bearer = "Bearer";

    }
}
