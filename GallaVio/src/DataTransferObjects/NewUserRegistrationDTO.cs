/*
 * Carries a new user's email and password, both required, and an optional language.
 */
using System.ComponentModel.DataAnnotations;

namespace GallaVio.DataTransferObjects
{
    public class NewUserRegistrationDTO
    {
        [Required]
        public string Email { get; set; }

        [Required]
        public string Password { get; set; }

        public string Language { get; set; }
    }
}
