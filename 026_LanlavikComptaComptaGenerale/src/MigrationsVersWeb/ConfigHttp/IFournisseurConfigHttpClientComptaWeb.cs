/*
 * Adds a typed, covariant Configuration object to the base HTTP settings.
 */
namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.ConfigHttp
{
    public interface IFournisseurConfigHttpClientComptaWeb<out T> : IFournisseurConfigHttpComptaWeb
    {
        T Configuration { get; }
    }
}
