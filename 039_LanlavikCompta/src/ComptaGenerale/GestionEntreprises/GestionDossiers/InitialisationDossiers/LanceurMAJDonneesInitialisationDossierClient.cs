/*
 * Client-side implementation of the updater interface that does no work and returns a new, empty
 * BusinessResult for any folder id.
 */
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    public class LanceurMAJDonneesInitialisationDossierClient : ILanceurMAJDonneesInitialisationDossier
    {
        public BusinessResult MettreAJour(System.Guid dossierId)
        {
            return new BusinessResult();
        }
    }
}
