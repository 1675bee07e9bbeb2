/*
 * Holds a cloud account's email address and user name.
 */
namespace GallaVio.DataTransferObjects
{
    public class CloudAccountInfoDTO
    {
        public string Email { get; set; }
        public string UserName { get; set; }
    }
}
