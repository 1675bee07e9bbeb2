/*
 * Carries an activation key that data-annotation validation requires to be present.
 */
using System.ComponentModel.DataAnnotations;

namespace GallaVio.DataTransferObjects
{
    public class LicenceActivationKeyDTO
    {
        [Required]
        public string ActivationKey { get; set; }
    }
}
