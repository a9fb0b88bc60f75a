using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    /// <summary>
    /// Contrat du gestionnaire d'initialisation de la mise à jour du dossier-entp
    /// </summary>
    public interface IGestionnaireInitialisationMAJDossierEntp
    {
        /// <summary>
        /// Mettre à jour le dossier entp
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="estEntrepriseFacturee"></param>
        /// <returns></returns>
        BusinessResult MettreAJourDossierEntp(System.Guid dossierId, bool estEntrepriseFacturee);
    }
}
