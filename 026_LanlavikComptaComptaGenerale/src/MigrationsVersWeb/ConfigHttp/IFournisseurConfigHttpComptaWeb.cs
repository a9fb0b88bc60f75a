/*
 * Exposes the current environment, one of five values from Debug to Prod, and an address string
 * for HTTP configuration.
 */
namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.ConfigHttp
{
    public interface IFournisseurConfigHttpComptaWeb
    {
        EnvironnementSystemInformation EnvironnementCourant { get; }
        string Adresse { get; }
    }

    public enum EnvironnementSystemInformation
    {
        Debug,
        Dev,
        Test,
        PreProd,
        Prod,
    }
}
