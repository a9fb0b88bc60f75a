/*
 * Narrows the provider contract so that Configuration is typed as ConfigurationHttpClient.
 */
namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.ConfigHttp
{
    public interface IFournisseurConfigHttpClientComptaWeb : IFournisseurConfigHttpComptaWeb
    {
        ConfigurationHttpClient Configuration { get; }
    }
}
