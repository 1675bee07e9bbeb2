/*
 * Holds one flag telling whether Slack is enabled, for usage statistics.
 */
namespace GallaVio.DataTransferObjects
{
    public class SlackStatsDTO
    {
        public bool Enabled { get; set; }
    }
}
