/*
 * Carries a user's email and password, both marked required for data-annotation validation.
 */
using System.ComponentModel.DataAnnotations;

namespace GallaVio.DataTransferObjects
{
    public class UserCredentialsDTO
    {
        [Required]
        public string Email { get; set; }

        [Required]
        public string Password { get; set; }
    }
}
