/*
 * Holds a refresh token's value with its expiration time as a long.
 */
namespace GallaVio.DataTransferObjects
{
    public class RefreshTokenInfoDTO
    {
        public string Value { get; set; }

        public long ExpirationTime { get; set; }
    }
}
