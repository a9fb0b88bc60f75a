using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.MigrationLive.ImportParametrable
{
    /// <summary>
    /// Takes no parameters, so the domain must come from the implementation.
    /// </summary>
    public interface IPiloteEnvoiIPAPlateforme
    {
        /// <summary>
        /// Envoyer la modification des IPAs du domaine vers la plateforme
        /// </summary>
        /// <returns></returns>
        BusinessResult EnvoyerIPA();
    }
}
