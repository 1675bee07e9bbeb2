/*
 * Counts organizations, users and shared mailboxes, with separate secured counts for users and for
 * shared mailboxes.
 */
namespace GallaVio.DataTransferObjects
{
    public class MsStatsDTO
    {
        public int OrganizationCount { get; set; }

        public int UserCount { get; set; }

        public int SecuredUsersCount { get; set; }

        public int SharedMailboxesCount { get; set; }

        public int SecuredSharedMailboxesCount { get; set; }
    }
}
