/*
 * Holds an access token, a refresh token and the refresh token's expiry as a long.
 */
namespace GallaVio.DataTransferObjects
{
    public class AuthTokensDTO
    {
        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }
        public long RefreshTokenExpirationDate { get; set; }
    }
}
