/*
 * Classifies a Git cloud authorization method: only PAT and ScopedToken count as
 * user-provided-token based, and any other value returns false.
 */
namespace GallaVio.Shared.Git
{
    public static class EGitCloudAuthorizationMethodExtensions
    {
        public static bool IsUserProvidedTokenBased(this EGitCloudAuthorizationMethod authorizationMethod)
        {
            return authorizationMethod == EGitCloudAuthorizationMethod.PAT || authorizationMethod == EGitCloudAuthorizationMethod.ScopedToken;
        }
    }
}
