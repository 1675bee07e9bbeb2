/*
 * Carries an infrastructure id, as a string, for sending a user log.
 */
namespace GallaVio.DataTransferObjects
{
    public class SendUserLogDTO
    {
        public string InfrastructureId { get; set; }
    }
}
