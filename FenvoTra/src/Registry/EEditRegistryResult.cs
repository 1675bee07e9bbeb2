/*
 * Outcomes of a registry edit: error, missing, found but unchanged, or updated.
 */
namespace FenvoTra.Registry
{
    public enum EEditRegistryResult
    {
        Error,
        NotFound,
        FoundAndNotUpdated,
        FoundAndUpdated
    }
}
