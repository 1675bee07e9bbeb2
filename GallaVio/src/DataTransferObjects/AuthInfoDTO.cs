/*
 * Pairs a user id with that user's authentication tokens.
 */
namespace GallaVio.DataTransferObjects
{
    public class AuthInfoDTO
    {
        public string UserId { get; set; }
        public AuthTokensDTO Tokens { get; set; }
    }
}
