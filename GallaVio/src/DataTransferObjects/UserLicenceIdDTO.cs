/*
 * Pairs a user id with a licence id, both strings.
 */
namespace GallaVio.DataTransferObjects
{
    public class UserLicenceIdDTO
    {
        public string UserId { get; set; }
        public string LicenceId { get; set; }
    }
}
