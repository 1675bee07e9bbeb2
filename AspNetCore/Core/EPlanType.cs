/*
 * Names the two kinds of plan: backup and test restore.
 */
namespace Eldalin.Core.Management.Module.ManagementModule.Plan.Enum
{
    public enum EPlanType
    {
        Backup,
        TestRestore,
    }
}
