/*
 * Holds the instance URL reported for a container's initialization status.
 */
namespace GallaVio.DataTransferObjects
{
    public class ContainerInitializationStatusDTO
    {
        public string InstanceUrl { get; set; }
    }
}
