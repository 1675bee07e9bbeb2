/*
 * Carries an infrastructure Guid marked Required for data-annotation validation.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace GallaVio.DataTransferObjects
{
    public class InfrastructureDataDTO
    {
        [Required]
        public Guid InfrastructureId { get; set; }
    }
}
