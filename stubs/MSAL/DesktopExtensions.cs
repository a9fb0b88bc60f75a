// Stand-in for Microsoft.Identity.Client.Desktop, the Windows-only add-on of MSAL that no package
// registry serves (MSAL itself, Microsoft.Identity.Client, is a package reference): WithDesktopFeatures
// lets the builder go on unchanged, so interactive sign-in uses MSAL's own .NET Framework browser
// instead of the Windows broker.
namespace Microsoft.Identity.Client.Desktop
{
    public static class DesktopExtensions
    {
        public static PublicClientApplicationBuilder WithDesktopFeatures(this PublicClientApplicationBuilder builder)
        {
            return builder;
        }
    }
}
