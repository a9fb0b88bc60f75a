using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    /// <summary>
    /// Contrat du fournisseurdonneesinitdomainehcontract
    /// </summary>
    public interface IFournisseurDossierInitDomaineGC
    {
        /// <summary>
        /// Obtenir dossier par code
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        BusinessResult<Administrations.Dossiers.Dossier> DonnerDossierParCode(string code);

        /// <summary>
        /// Compter les dossiers de la base
        /// </summary>
        BusinessResult<int> DonnerNombreDossier();
    }
}
